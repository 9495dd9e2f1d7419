/*
 * Stand-in for the cards' native configuration libraries; it drives no card.
 * Built twice: as libcfg35032.so (PCI GPIB card, driver ag350i) and, with -DCFG357,
 * as libcfg35732.so (USB-GPIB adapter, driver ag357i).
 *
 * The store is the folder named by IOC_REGISTRY (default "registry" in the current folder):
 * an interface section is a sub-folder named by its SICL name, a value is a file in it holding
 * its text. The cards plugged in are the lines of <store>/cfg35032.hardware
 * ("model-code serial prefix") or <store>/cfg35732.hardware ("PNPmodel PNPsn PNPvid"),
 * written by whoever runs the program. A card is unconfigured while no section of this
 * library holds its serial number.
 */
#include <dirent.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define MAX_CARDS 64
#define VERSION 0x0100

#ifdef CFG357
#define DRIVER "ag357i"
#define HARDWARE "cfg35732.hardware"
typedef struct {
    char name[128];
    char visa_name[128];
    char visa_intf_type[32];
    int lu;
    int busaddr;
    int sysctl;
    char PNPsn[32];
    int slot;
    char PNPvid[32];
    char PNPmodel[32];
    int TimeoutFloorMsec;
    int TimeoutUsbFlushMsec;
    int TimeoutWrCompleteFlushMsec;
    int IOBufferSizeKb;
    int Agilent488BoardNumber;
} entry_t;
#else
#define DRIVER "ag350i"
#define HARDWARE "cfg35032.hardware"
typedef struct {
    char name[32];
    char visa_name[32];
    char visa_intf_type[5];
    char base_address[32];
    int lu;
    int irq;
    int busaddr;
    int sysctl;
    int pnp_vendor_id;
    int pnp_model_code;
    int pnp_sec_id;
    int pnp_serial_number;
    int pnp_serial_number_prefix;
    int rebootRequired;
    int agilent488BoardNumber;
} entry_t;
#endif

/* How each entry field is kept in the section: 's' text, 'd' decimal, 'x' hexadecimal. */
typedef struct {
    const char *value;
    size_t offset;
    char kind;
    size_t size;
} field_t;

#define S(v, f) { v, offsetof(entry_t, f), 's', sizeof(((entry_t *)0)->f) }
#define D(v, f) { v, offsetof(entry_t, f), 'd', 0 }
#define X(v, f) { v, offsetof(entry_t, f), 'x', 0 }

static const field_t fields[] = {
    S("VisaName", visa_name), S("VisaIntfType", visa_intf_type), D("Lu", lu), D("BusAddr", busaddr),
    D("SysCtl", sysctl),
#ifdef CFG357
    S("PNPsn", PNPsn), D("Slot", slot), S("PNPvid", PNPvid), S("PNPmodel", PNPmodel),
    D("TimeoutFloorMsec", TimeoutFloorMsec), D("TimeoutUsbFlushMsec", TimeoutUsbFlushMsec),
    D("TimeoutWrCompleteFlushMsec", TimeoutWrCompleteFlushMsec), D("IoBufferSizeKb", IOBufferSizeKb),
    D("Agilent488BoardNumber", Agilent488BoardNumber),
#else
    S("BaseAddress", base_address), D("Irq", irq), X("PNPvid", pnp_vendor_id), D("PNPModel", pnp_model_code),
    D("PNPSecId", pnp_sec_id), X("PNPsn", pnp_serial_number), X("PNPsnPrefix", pnp_serial_number_prefix),
    D("Agilent488BoardNumber", agilent488BoardNumber),
#endif
};

static int s_dword_data;

static const char *store(void)
{
    const char *s = getenv("IOC_REGISTRY");
    return (s && *s) ? s : "registry";
}

static void path_of(char *buf, size_t n, const char *section, const char *value)
{
    if (value)
        snprintf(buf, n, "%s/%s/%s", store(), section, value);
    else
        snprintf(buf, n, "%s/%s", store(), section);
}

static void copy_text(char *dst, size_t n, const char *src)
{
    snprintf(dst, n, "%s", src);
}

static int section_exists(const char *section)
{
    char p[1024];
    struct stat st;
    if (!section || !*section)
        return 0;
    path_of(p, sizeof p, section, NULL);
    return stat(p, &st) == 0 && S_ISDIR(st.st_mode);
}

/* Reads a value's text without its line end; 0 when the value is missing. */
static int read_value(const char *section, const char *value, char *out, size_t n)
{
    char p[1024];
    FILE *f;
    path_of(p, sizeof p, section, value);
    out[0] = '\0';
    if (!(f = fopen(p, "r")))
        return 0;
    if (!fgets(out, (int)n, f))
        out[0] = '\0';
    fclose(f);
    out[strcspn(out, "\r\n")] = '\0';
    return 1;
}

static void write_value(const char *section, const char *value, const char *text)
{
    char p[1024];
    FILE *f;
    path_of(p, sizeof p, section, value);
    if ((f = fopen(p, "w"))) {
        fputs(text, f);
        fclose(f);
    }
}

static int is_ours(const char *section)
{
    char driver[64];
    return section_exists(section) && read_value(section, "Driver", driver, sizeof driver) && strcmp(driver, DRIVER) == 0;
}

static void entry_read(const char *section, entry_t *e)
{
    char text[256];
    size_t i;
    copy_text(e->name, sizeof e->name, section);
    for (i = 0; i < sizeof fields / sizeof fields[0]; i++) {
        char *at = (char *)e + fields[i].offset;
        read_value(section, fields[i].value, text, sizeof text);
        if (fields[i].kind == 's')
            copy_text(at, fields[i].size, text);
        else
            *(int *)at = (int)strtoul(text, NULL, 0);
    }
}

static void entry_write(const char *section, const entry_t *e)
{
    char text[256];
    size_t i;
    for (i = 0; i < sizeof fields / sizeof fields[0]; i++) {
        const char *at = (const char *)e + fields[i].offset;
        if (fields[i].kind == 's')
            snprintf(text, sizeof text, "%.*s", (int)fields[i].size, at);
        else
            snprintf(text, sizeof text, fields[i].kind == 'x' ? "0x%08x" : "%d", *(const int *)at);
        write_value(section, fields[i].value, text);
    }
}

/* The serial number that ties a section or a listed card to its card. */
static void serial_of(const entry_t *e, char *out, size_t n)
{
#ifdef CFG357
    copy_text(out, n, e->PNPsn);
#else
    snprintf(out, n, "0x%08x", (unsigned)e->pnp_serial_number);
#endif
}

/* Fills cards[] from the hardware list; returns how many are listed. */
static int listed_cards(entry_t *cards)
{
    char p[1024], line[256], a[32], b[32], c[32];
    int count = 0;
    FILE *f;
    snprintf(p, sizeof p, "%s/%s", store(), HARDWARE);
    if (!(f = fopen(p, "r")))
        return 0;
    while (count < MAX_CARDS && fgets(line, sizeof line, f)) {
        entry_t *e = &cards[count];
        if (line[0] == '#' || sscanf(line, "%31s %31s %31s", a, b, c) != 3)
            continue;
        memset(e, 0, sizeof *e);
#ifdef CFG357
        copy_text(e->PNPmodel, sizeof e->PNPmodel, a);
        copy_text(e->PNPsn, sizeof e->PNPsn, b);
        copy_text(e->PNPvid, sizeof e->PNPvid, c);
        e->slot = count;
#else
        e->pnp_model_code = (int)strtoul(a, NULL, 0);
        e->pnp_serial_number = (int)strtoul(b, NULL, 0);
        e->pnp_serial_number_prefix = (int)strtoul(c, NULL, 0);
#endif
        count++;
    }
    fclose(f);
    return count;
}

/* Calls visit for each section of the store; stops early when visit returns nonzero. */
static int each_section(int (*visit)(const char *section, const void *arg), const void *arg)
{
    DIR *d = opendir(store());
    struct dirent *de;
    int found = 0;
    if (!d)
        return 0;
    while (!found && (de = readdir(d))) {
        if (de->d_name[0] != '.' && section_exists(de->d_name))
            found = visit(de->d_name, arg);
    }
    closedir(d);
    return found;
}

static int holds_serial(const char *section, const void *serial)
{
    entry_t e;
    char s[64];
    if (!is_ours(section))
        return 0;
    memset(&e, 0, sizeof e);
    entry_read(section, &e);
    serial_of(&e, s, sizeof s);
    return strcmp(s, (const char *)serial) == 0;
}

static int is_configured(const entry_t *card)
{
    char s[64];
    serial_of(card, s, sizeof s);
    return each_section(holds_serial, s);
}

static int has_visa_name(const char *section, const void *name)
{
    char v[128];
    return read_value(section, "VisaName", v, sizeof v) && strcasecmp(v, (const char *)name) == 0;
}

/* The smallest N for which neither a section gpibN nor a VISA name GPIBN is taken. */
static int first_free(void)
{
    char sicl[32], visa[32];
    int n;
    for (n = 0;; n++) {
        snprintf(sicl, sizeof sicl, "gpib%d", n);
        snprintf(visa, sizeof visa, "GPIB%d", n);
        if (!section_exists(sicl) && !each_section(has_visa_name, visa))
            return n;
    }
}

/* Finds the listed card of the given serial; returns its line index or -1. */
static int find_card(const char *serial)
{
    entry_t cards[MAX_CARDS];
    char s[64];
    int i, count = listed_cards(cards);
    for (i = 0; i < count; i++) {
        serial_of(&cards[i], s, sizeof s);
        if (strcmp(s, serial) == 0)
            return i;
    }
    return -1;
}

static int count_ours(const char *section, const void *count)
{
    if (is_ours(section))
        ++*(int *)count;
    return 0;
}

static void remove_section(const char *section)
{
    char p[1024], f[2048];
    DIR *d;
    struct dirent *de;
    path_of(p, sizeof p, section, NULL);
    if ((d = opendir(p))) {
        while ((de = readdir(d)))
            if (de->d_name[0] != '.') {
                snprintf(f, sizeof f, "%s/%s", p, de->d_name);
                remove(f);
            }
        closedir(d);
    }
    remove(p);
}

int initialize_dll(void)
{
    struct stat st;
    mkdir(store(), 0777);
    return stat(store(), &st) == 0 && S_ISDIR(st.st_mode);
}

void uninitialize_dll(void)
{
}

int get_version(void)
{
    return VERSION;
}

void set_dword_data(int data)
{
    s_dword_data = data;
}

int get_interface_count(void)
{
    int count = 0;
    each_section(count_ours, &count);
    return count;
}

int get_unconfigured_interface_count(void)
{
    entry_t cards[MAX_CARDS];
    int i, n = 0, count = listed_cards(cards);
    for (i = 0; i < count; i++)
        n += !is_configured(&cards[i]);
    return n;
}

/* Fills siclInfo with the which-th unconfigured card, named by the first free gpibN / GPIBN. */
int get_unconfigured_interface(int which, entry_t *siclInfo)
{
    entry_t cards[MAX_CARDS];
    int i, n = first_free(), count = listed_cards(cards);
    for (i = 0; i < count; i++) {
        if (is_configured(&cards[i]) || which-- > 0)
            continue;
        *siclInfo = cards[i];
        snprintf(siclInfo->name, sizeof siclInfo->name, "gpib%d", n);
        snprintf(siclInfo->visa_name, sizeof siclInfo->visa_name, "GPIB%d", n);
        copy_text(siclInfo->visa_intf_type, sizeof siclInfo->visa_intf_type, "GPIB");
        siclInfo->lu = n;
        siclInfo->busaddr = 21;
        siclInfo->sysctl = 1;
#ifdef CFG357
        siclInfo->Agilent488BoardNumber = n;
#else
        siclInfo->agilent488BoardNumber = n;
#endif
        return 1;
    }
    return 0;
}

int add_interface_entry(entry_t *info, void **cfgStatusPtr)
{
    char p[1024];
    if (cfgStatusPtr)
        *cfgStatusPtr = NULL;
    if (!info->name[0] || section_exists(info->name))
        return 0;
    path_of(p, sizeof p, info->name, NULL);
    if (mkdir(p, 0777) != 0)
        return 0;
    write_value(info->name, "Driver", DRIVER);
    write_value(info->name, "EnableExport", "1");
    entry_write(info->name, info);
#ifndef CFG357
    {
        char serial[64], slot[16];
        serial_of(info, serial, sizeof serial);
        snprintf(slot, sizeof slot, "%d", find_card(serial));
        write_value(info->name, "Slot", slot);
        write_value(info->name, "Switches", "0");
        info->rebootRequired = 0;
    }
#endif
    return 1;
}

int read_interface_entry(const char *intfSectionName, entry_t *info)
{
    if (!is_ours(intfSectionName))
        return 0;
    entry_read(intfSectionName, info);
    return 1;
}

/* Rewrites the section; a new SICL name in info renames it. */
int update_interface_entry(const char *intfSectionName, entry_t *info)
{
    char from[1024], to[1024];
    if (!is_ours(intfSectionName))
        return 0;
    if (info->name[0] && strcmp(info->name, intfSectionName) != 0) {
        if (section_exists(info->name))
            return 0;
        path_of(from, sizeof from, intfSectionName, NULL);
        path_of(to, sizeof to, info->name, NULL);
        if (rename(from, to) != 0)
            return 0;
    } else {
        copy_text(info->name, sizeof info->name, intfSectionName);
    }
    entry_write(info->name, info);
#ifndef CFG357
    info->rebootRequired = 0;
#endif
    return 1;
}

int delete_interface_entry(const char *intfSectionName, int valid_entry)
{
    if (!section_exists(intfSectionName) || (valid_entry && !is_ours(intfSectionName)))
        return 0;
    remove_section(intfSectionName);
    return 1;
}

int valid_existing_interface_entry(const char *intfSectionName)
{
    return is_ours(intfSectionName);
}

/* 1 when valid, 0 when the section is missing, -1 when its card is not listed,
 * and (PCI) -2 when its Switches value is not a number. */
int validate_interface_status(const char *intfSectionName)
{
    entry_t e;
    char serial[64];
    if (!section_exists(intfSectionName))
        return 0;
    memset(&e, 0, sizeof e);
    entry_read(intfSectionName, &e);
    serial_of(&e, serial, sizeof serial);
    if (find_card(serial) < 0)
        return -1;
#ifndef CFG357
    {
        char text[64], *end;
        read_value(intfSectionName, "Switches", text, sizeof text);
        strtol(text, &end, 0);
        if (!text[0] || *end)
            return -2;
    }
#endif
    return 1;
}

int auto_config(void)
{
    entry_t e;
    void *status;
    int added = 0;
    while (get_unconfigured_interface(0, &e) && add_interface_entry(&e, &status))
        added++;
    return added;
}
