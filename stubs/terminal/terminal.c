/*
 * Stand-in for the attendance terminal and its native SDK (stubs/terminal): a small C library,
 * libterminal.so, with the entry points that TimeSystem.DriveClass.TerminalDrive calls. It keeps one
 * simulated terminal per machine number in memory; no device is reached.
 *
 * Return codes: TERM_OK (1) for done, TERM_NO_MORE_DATA (0) at the end of a list, and negative
 * values for errors (see below). Dates cross as OLE dates (days since 1899-12-30, local time).
 * The general log is read from the text file named by the environment variable TERMINAL_GLOG_FILE,
 * one record a line: enroll number, verify mode, in/out mode, date and time, e.g.
 *     1001 1 0 2026-12-14 08:31:05
 * Device status indexes: 1 users, 2 enroll records, 3 general log records, 4 management log records.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define TERM_OK 1
#define TERM_NO_MORE_DATA 0
#define TERM_NOT_CONNECTED -1
#define TERM_BAD_PARAM -2
#define TERM_NOT_FOUND -3
#define TERM_FULL -4
#define TERM_NO_LOG_FILE -5

#define MAX_MACHINES 16
#define MAX_HANDLES 32
#define MAX_USERS 64
#define MAX_BACKUPS 12
#define ENROLL_SIZE 1680
#define BLOB_SIZE 256
#define MAX_IDS 64
#define MAX_SLOG 1024

/* management log manipulations */
enum { M_ENROLL = 1, M_DELETE, M_NAME, M_USERINFO, M_SETTING, M_CLOCK, M_PASSTIME, M_CLEAR_DATA, M_CLEAR_MANAGERS, M_EMPTY_GLOG };

typedef struct { int used, privilege, password, size; unsigned char data[ENROLL_SIZE]; } Enroll;
typedef struct {
    int used, number, enabled, group, info_len, pass_len;
    char name[64];
    unsigned char info[BLOB_SIZE], pass[BLOB_SIZE];
    Enroll backups[MAX_BACKUPS];
} User;
typedef struct { int s_enroll, g_enroll, manipulation, backup; double when; } SLogRecord;
typedef struct {
    int used, number, enabled, powered;
    int info[32];
    double clock_offset;
    User users[MAX_USERS], pending[MAX_USERS];
    int user_cursor, has_pending;
    unsigned char pass_time[MAX_IDS][BLOB_SIZE], group_pass_time[MAX_IDS][BLOB_SIZE], group_match[BLOB_SIZE];
    int pass_time_len[MAX_IDS], group_pass_time_len[MAX_IDS], group_match_len;
    SLogRecord slog[MAX_SLOG];
    int slog_count, slog_cursor;
    long glog_skip, glog_read_mark, glog_cursor, glog_end;
} Terminal;

static Terminal machines[MAX_MACHINES];
static Terminal *handles[MAX_HANDLES];

static double now_ole(void)
{
    time_t t = time(NULL);
    struct tm local;
    localtime_r(&t, &local);
    return (double)(t + local.tm_gmtoff) / 86400.0 + 25569.0;
}

static Terminal *term(int handle)
{
    if (handle < 1 || handle >= MAX_HANDLES) return NULL;
    return handles[handle];
}

static void add_slog(Terminal *t, int g_enroll, int manipulation, int backup)
{
    if (t->slog_count >= MAX_SLOG) return;
    SLogRecord *r = &t->slog[t->slog_count++];
    r->s_enroll = 0;
    r->g_enroll = g_enroll;
    r->manipulation = manipulation;
    r->backup = backup;
    r->when = now_ole() + t->clock_offset;
}

static int connect_machine(int machine)
{
    if (machine < 1 || machine > MAX_MACHINES) return TERM_BAD_PARAM;
    Terminal *t = &machines[machine - 1];
    if (!t->used) {
        memset(t, 0, sizeof *t);
        t->used = 1;
        t->number = machine;
        t->enabled = 1;
        t->powered = 1;
        t->info[2] = machine;
    }
    for (int h = 1; h < MAX_HANDLES; h++)
        if (!handles[h]) { handles[h] = t; return h; }
    return TERM_FULL;
}

int ConnectNet(int machine, const char *ip, int port, int timeout, int protocol, int password, int license)
{
    if (!ip || !*ip || port <= 0) return TERM_BAD_PARAM;
    return connect_machine(machine);
}

int ConnectUSB(int machine, int license) { return connect_machine(machine); }

int ConnectComm(int machine, int port, int baud, const char *tel, int wait_dial, int license, int timeout)
{
    if (port < 1 || baud <= 0) return TERM_BAD_PARAM;
    return connect_machine(machine);
}

void DisConnect(int handle)
{
    if (term(handle)) handles[handle] = NULL;
}

#define TERMINAL(h) Terminal *t = term(h); if (!t) return TERM_NOT_CONNECTED

int EnableDevice(int h, unsigned char flag) { TERMINAL(h); t->enabled = flag != 0; return TERM_OK; }
int PowerOnAllDevice(int h) { TERMINAL(h); t->powered = 1; return TERM_OK; }
int PowerOffDevice(int h) { TERMINAL(h); t->powered = 0; return TERM_OK; }

int GetDeviceInfo(int h, int index, int *value)
{
    TERMINAL(h);
    if (index < 0 || index >= 32) return TERM_BAD_PARAM;
    *value = t->info[index];
    return TERM_OK;
}

int SetDeviceInfo(int h, int index, int value)
{
    TERMINAL(h);
    if (index < 0 || index >= 32) return TERM_BAD_PARAM;
    t->info[index] = value;
    add_slog(t, 0, M_SETTING, index);
    return TERM_OK;
}

static long glog_lines(void)
{
    const char *path = getenv("TERMINAL_GLOG_FILE");
    FILE *f = path ? fopen(path, "r") : NULL;
    if (!f) return -1;
    long n = 0;
    int c, last = '\n';
    while ((c = fgetc(f)) != EOF) { if (c == '\n') n++; last = c; }
    if (last != '\n') n++;
    fclose(f);
    return n;
}

int GetDeviceStatus(int h, int index, int *value)
{
    TERMINAL(h);
    int users = 0, enrolls = 0;
    for (int i = 0; i < MAX_USERS; i++) {
        if (!t->users[i].used) continue;
        users++;
        for (int b = 0; b < MAX_BACKUPS; b++) enrolls += t->users[i].backups[b].used;
    }
    long lines = glog_lines();
    switch (index) {
    case 1: *value = users; break;
    case 2: *value = enrolls; break;
    case 3: *value = lines < t->glog_skip ? 0 : (int)(lines - t->glog_skip); break;
    case 4: *value = t->slog_count; break;
    default: return TERM_BAD_PARAM;
    }
    return TERM_OK;
}

int SetDeviceTime(int h, double when)
{
    TERMINAL(h);
    t->clock_offset = when - now_ole();
    add_slog(t, 0, M_CLOCK, 0);
    return TERM_OK;
}

int GetProductData(int h, int index, char *value, int size)
{
    TERMINAL(h);
    char text[128];
    switch (index) {
    case 1: snprintf(text, sizeof text, "SIM%08d", t->number); break;
    case 2: snprintf(text, sizeof text, "%d", MAX_BACKUPS); break;
    case 3: snprintf(text, sizeof text, "TERM-%d", t->number); break;
    case 4: snprintf(text, sizeof text, "Simulated terminal"); break;
    case 5: snprintf(text, sizeof text, "localhost"); break;
    case 6: snprintf(text, sizeof text, "2026-01-01"); break;
    case 7: snprintf(text, sizeof text, "TimeSystem"); break;
    default: return TERM_BAD_PARAM;
    }
    snprintf(value, size, "%s", text);
    return TERM_OK;
}

static User *find_user(User *users, int number, int create)
{
    User *free_slot = NULL;
    for (int i = 0; i < MAX_USERS; i++) {
        if (users[i].used && users[i].number == number) return &users[i];
        if (!users[i].used && !free_slot) free_slot = &users[i];
    }
    if (!create || !free_slot) return NULL;
    memset(free_slot, 0, sizeof *free_slot);
    free_slot->used = 1;
    free_slot->number = number;
    free_slot->enabled = 1;
    return free_slot;
}

/* PutEnrollData writes to a pending copy that SaveEnrollData makes effective. */
int PutEnrollData(int h, int number, int backup, int privilege, const unsigned char *data, int password)
{
    TERMINAL(h);
    if (number <= 0 || backup < 0 || backup >= MAX_BACKUPS) return TERM_BAD_PARAM;
    if (!t->has_pending) { memcpy(t->pending, t->users, sizeof t->users); t->has_pending = 1; }
    User *u = find_user(t->pending, number, 1);
    if (!u) return TERM_FULL;
    Enroll *e = &u->backups[backup];
    e->used = 1;
    e->privilege = privilege;
    e->password = password;
    e->size = data ? ENROLL_SIZE : 0;
    if (data) memcpy(e->data, data, ENROLL_SIZE);
    add_slog(t, number, M_ENROLL, backup);
    return TERM_OK;
}

int SaveEnrollData(int h)
{
    TERMINAL(h);
    if (t->has_pending) memcpy(t->users, t->pending, sizeof t->users);
    t->has_pending = 0;
    return TERM_OK;
}

int GetEnrollData(int h, int number, int backup, int *privilege, unsigned char *data, int *password)
{
    TERMINAL(h);
    if (backup < 0 || backup >= MAX_BACKUPS) return TERM_BAD_PARAM;
    User *u = find_user(t->users, number, 0);
    if (!u || !u->backups[backup].used) return TERM_NOT_FOUND;
    Enroll *e = &u->backups[backup];
    *privilege = e->privilege;
    *password = e->password;
    if (data && e->size) memcpy(data, e->data, e->size);
    return TERM_OK;
}

/* A backup number outside 0..11 deletes the whole user. */
int DeleteEnrollData(int h, int number, int backup)
{
    TERMINAL(h);
    User *u = find_user(t->users, number, 0);
    if (!u) return TERM_NOT_FOUND;
    if (backup >= 0 && backup < MAX_BACKUPS) {
        if (!u->backups[backup].used) return TERM_NOT_FOUND;
        u->backups[backup].used = 0;
        int left = 0;
        for (int b = 0; b < MAX_BACKUPS; b++) left += u->backups[b].used;
        if (!left) u->used = 0;
    } else {
        u->used = 0;
    }
    add_slog(t, number, M_DELETE, backup);
    return TERM_OK;
}

int ReadAllUserID(int h) { TERMINAL(h); t->user_cursor = 0; return TERM_OK; }

/* One (user, backup) pair a call, until TERM_NO_MORE_DATA. */
int GetAllUserID(int h, int *number, int *backup, int *privilege, int *enable)
{
    TERMINAL(h);
    for (; t->user_cursor < MAX_USERS * MAX_BACKUPS; t->user_cursor++) {
        User *u = &t->users[t->user_cursor / MAX_BACKUPS];
        Enroll *e = &u->backups[t->user_cursor % MAX_BACKUPS];
        if (!u->used || !e->used) continue;
        *number = u->number;
        *backup = t->user_cursor % MAX_BACKUPS;
        *privilege = e->privilege;
        *enable = u->enabled;
        t->user_cursor++;
        return TERM_OK;
    }
    return TERM_NO_MORE_DATA;
}

int GetUserName(int h, int number, char *name, int size)
{
    TERMINAL(h);
    User *u = find_user(t->users, number, 0);
    if (!u) return TERM_NOT_FOUND;
    snprintf(name, size, "%s", u->name);
    return TERM_OK;
}

int SetUserName(int h, int number, const char *name)
{
    TERMINAL(h);
    User *u = find_user(t->users, number, 0);
    if (!u) return TERM_NOT_FOUND;
    snprintf(u->name, sizeof u->name, "%s", name ? name : "");
    add_slog(t, number, M_NAME, 0);
    return TERM_OK;
}

int GetUserInfoEx(int h, int number, unsigned char *info, int *length)
{
    TERMINAL(h);
    User *u = find_user(t->users, number, 0);
    if (!u) return TERM_NOT_FOUND;
    if (*length < u->info_len) return TERM_BAD_PARAM;
    memcpy(info, u->info, u->info_len);
    *length = u->info_len;
    return TERM_OK;
}

int SetUserInfoEx(int h, int number, const unsigned char *info, int length)
{
    TERMINAL(h);
    if (length < 0 || length > BLOB_SIZE) return TERM_BAD_PARAM;
    User *u = find_user(t->users, number, 0);
    if (!u) return TERM_NOT_FOUND;
    memcpy(u->info, info, length);
    u->info_len = length;
    add_slog(t, number, M_USERINFO, 0);
    return TERM_OK;
}

static int get_blob(const unsigned char *stored, int stored_len, unsigned char *out, int size)
{
    if (!stored_len) return TERM_NOT_FOUND;
    if (size < stored_len) return TERM_BAD_PARAM;
    memcpy(out, stored, stored_len);
    return TERM_OK;
}

static int set_blob(unsigned char *stored, int *stored_len, const unsigned char *in, int size)
{
    if (size <= 0 || size > BLOB_SIZE) return TERM_BAD_PARAM;
    memcpy(stored, in, size);
    *stored_len = size;
    return TERM_OK;
}

int GetPassTime(int h, int id, unsigned char *out, int size)
{
    TERMINAL(h);
    if (id < 0 || id >= MAX_IDS) return TERM_BAD_PARAM;
    return get_blob(t->pass_time[id], t->pass_time_len[id], out, size);
}

int SetPassTime(int h, int id, const unsigned char *in, int size)
{
    TERMINAL(h);
    if (id < 0 || id >= MAX_IDS) return TERM_BAD_PARAM;
    int r = set_blob(t->pass_time[id], &t->pass_time_len[id], in, size);
    if (r == TERM_OK) add_slog(t, 0, M_PASSTIME, id);
    return r;
}

int GetGroupPassTime(int h, int group, unsigned char *out, int size)
{
    TERMINAL(h);
    if (group < 0 || group >= MAX_IDS) return TERM_BAD_PARAM;
    return get_blob(t->group_pass_time[group], t->group_pass_time_len[group], out, size);
}

int SetGroupPassTime(int h, int group, const unsigned char *in, int size)
{
    TERMINAL(h);
    if (group < 0 || group >= MAX_IDS) return TERM_BAD_PARAM;
    int r = set_blob(t->group_pass_time[group], &t->group_pass_time_len[group], in, size);
    if (r == TERM_OK) add_slog(t, 0, M_PASSTIME, group);
    return r;
}

int GetUserPassTime(int h, int number, int *group, unsigned char *out, int size)
{
    TERMINAL(h);
    User *u = find_user(t->users, number, 0);
    if (!u) return TERM_NOT_FOUND;
    *group = u->group;
    return get_blob(u->pass, u->pass_len, out, size);
}

int SetUserPassTime(int h, int number, int group, const unsigned char *in, int size)
{
    TERMINAL(h);
    User *u = find_user(t->users, number, 0);
    if (!u) return TERM_NOT_FOUND;
    int r = set_blob(u->pass, &u->pass_len, in, size);
    if (r != TERM_OK) return r;
    u->group = group;
    add_slog(t, number, M_PASSTIME, group);
    return TERM_OK;
}

int GetGroupMatch(int h, unsigned char *out, int size)
{
    TERMINAL(h);
    return get_blob(t->group_match, t->group_match_len, out, size);
}

int SetGroupMatch(int h, const unsigned char *in, int size)
{
    TERMINAL(h);
    int r = set_blob(t->group_match, &t->group_match_len, in, size);
    if (r == TERM_OK) add_slog(t, 0, M_PASSTIME, 0);
    return r;
}

int ClearKeeperData(int h)
{
    TERMINAL(h);
    memset(t->users, 0, sizeof t->users);
    t->has_pending = 0;
    add_slog(t, 0, M_CLEAR_DATA, 0);
    return TERM_OK;
}

int BenumbAllManager(int h)
{
    TERMINAL(h);
    for (int i = 0; i < MAX_USERS; i++)
        for (int b = 0; b < MAX_BACKUPS; b++) t->users[i].backups[b].privilege = 0;
    add_slog(t, 0, M_CLEAR_MANAGERS, 0);
    return TERM_OK;
}

/* nReadMark 1 reads only the records not read before; 0 reads all that are not emptied. */
int LoadGeneralLogData(int h, int read_mark)
{
    TERMINAL(h);
    long lines = glog_lines();
    if (lines < 0) return TERM_NO_LOG_FILE;
    t->glog_cursor = read_mark ? (t->glog_read_mark > t->glog_skip ? t->glog_read_mark : t->glog_skip) : t->glog_skip;
    t->glog_end = lines;
    return TERM_OK;
}

int GetGeneralLogData(int h, int *number, int *verify, int *in_out, double *when)
{
    TERMINAL(h);
    const char *path = getenv("TERMINAL_GLOG_FILE");
    FILE *f = path ? fopen(path, "r") : NULL;
    if (!f) return TERM_NO_LOG_FILE;
    char line[256];
    long index = 0;
    int result = TERM_NO_MORE_DATA;
    while (t->glog_cursor < t->glog_end && fgets(line, sizeof line, f)) {
        if (index++ < t->glog_cursor) continue;
        t->glog_cursor++;
        for (char *c = line; *c; c++) if (*c == ',' || *c == ';' || *c == '\t') *c = ' ';
        struct tm tm = { 0 };
        if (sscanf(line, "%d %d %d %d-%d-%d %d:%d:%d", number, verify, in_out, &tm.tm_year, &tm.tm_mon,
                   &tm.tm_mday, &tm.tm_hour, &tm.tm_min, &tm.tm_sec) != 9) continue;
        tm.tm_year -= 1900;
        tm.tm_mon -= 1;
        time_t utc = timegm(&tm);
        *when = (double)utc / 86400.0 + 25569.0;
        if (t->glog_cursor > t->glog_read_mark) t->glog_read_mark = t->glog_cursor;
        result = TERM_OK;
        break;
    }
    fclose(f);
    return result;
}

int EmptyGeneralLogData(int h)
{
    TERMINAL(h);
    long lines = glog_lines();
    if (lines < 0) return TERM_NO_LOG_FILE;
    t->glog_skip = lines;
    add_slog(t, 0, M_EMPTY_GLOG, 0);
    return TERM_OK;
}

int LoadSuperLogData(int h, int read_mark)
{
    TERMINAL(h);
    t->slog_cursor = 0;
    return TERM_OK;
}

int GetSuperLogData(int h, int *s_enroll, int *g_enroll, int *manipulation, int *backup, double *when)
{
    TERMINAL(h);
    if (t->slog_cursor >= t->slog_count) return TERM_NO_MORE_DATA;
    SLogRecord *r = &t->slog[t->slog_cursor++];
    *s_enroll = r->s_enroll;
    *g_enroll = r->g_enroll;
    *manipulation = r->manipulation;
    *backup = r->backup;
    *when = r->when;
    return TERM_OK;
}

int EmptySuperLogData(int h)
{
    TERMINAL(h);
    t->slog_count = 0;
    t->slog_cursor = 0;
    return TERM_OK;
}
