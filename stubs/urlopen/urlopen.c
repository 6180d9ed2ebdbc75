/* Stand-in for the URL hand-off that Windows' shell gives Process.Start("scheme://..."):
 * Mono 6.8 never reaches its xdg-open fallback (it stops after trying to run the URL as a
 * program). Loaded with LD_PRELOAD, this makes that first try succeed: a path holding
 * "scheme://", or whose last part starts with "mailto:" (Mono looks for it on PATH), looks like
 * an executable file, and executing it runs xdg-open (or $URL_OPENER) from PATH with the URL
 * as its only argument. A mailto: address with a "/" in it is not recognised. A document (a
 * readable regular file with no execute bit), which the shell opens with its program on Windows
 * and Mono 6.8 refuses with "Access denied", is handed on the same way. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <string.h>
#include <stdlib.h>
#include <stdio.h>
#include <unistd.h>
#include <errno.h>
#include <sys/stat.h>

static const char *url_in(const char *path) {
    if (!path) return NULL;
    const char *base = strrchr(path, '/');
    base = base ? base + 1 : path;
    if (strncmp(base, "mailto:", 7) == 0) return base;
    const char *p = strstr(path, "://");
    if (!p || p == path) return NULL;
    const char *s = p;
    while (s > path && s[-1] != '/') s--;
    if (s == p) return NULL;
    for (const char *c = s; c < p; c++)          /* scheme chars only */
        if (!(('a' <= (*c|32) && (*c|32) <= 'z') || (*c >= '0' && *c <= '9') || *c=='+' || *c=='-' || *c=='.'))
            return NULL;
    return s;
}

static int is_document(const char *path) {
    static int (*real)(const char *, int);
    if (!real) real = dlsym(RTLD_NEXT, "access");
    struct stat st;
    return path && stat(path, &st) == 0 && S_ISREG(st.st_mode) && !(st.st_mode & 0111) && real(path, R_OK) == 0;
}

int access(const char *path, int mode) {
    static int (*real)(const char *, int);
    if (!real) real = dlsym(RTLD_NEXT, "access");
    if (url_in(path) || ((mode & X_OK) && is_document(path))) return 0;
    return real(path, mode);
}

int stat(const char *restrict path, struct stat *restrict st) {
    static int (*real)(const char *, struct stat *);
    if (!real) real = dlsym(RTLD_NEXT, "stat");
    if (url_in(path)) { memset(st, 0, sizeof *st); st->st_mode = S_IFREG | 0755; return 0; }
    return real(path, st);
}

int execve(const char *path, char *const argv[], char *const envp[]) {
    static int (*real)(const char *, char *const[], char *const[]);
    if (!real) real = dlsym(RTLD_NEXT, "execve");
    const char *url = url_in(path);
    if (!url && is_document(path)) url = path;
    if (url) {
        const char *opener = getenv("URL_OPENER"); if (!opener || !*opener) opener = "xdg-open";
        char buf[4096]; const char *pth = getenv("PATH"); if (!pth) pth = "/usr/bin:/bin";
        char *dup = strdup(pth), *save = NULL;
        for (char *d = strtok_r(dup, ":", &save); d; d = strtok_r(NULL, ":", &save)) {
            snprintf(buf, sizeof buf, "%s/%s", *d ? d : ".", opener);
            if (strchr(opener, '/')) snprintf(buf, sizeof buf, "%s", opener);
            char *nargv[] = { (char *)opener, (char *)url, NULL };
            real(buf, nargv, envp);
        }
        errno = ENOENT; return -1;
    }
    return real(path, argv, envp);
}
