/*
 * Stand-in for the Microsoft Access ODBC driver, which has no Linux build.
 * It is registered under the Access driver's name by build.sh beside this file and
 * exports SQLDriverConnect alone: it rewrites the connection string's DBQ= (the .accdb
 * file) as Database= and hands the connection on to SQLite's ODBC driver, which it is
 * linked against, so that the driver manager finds every other call there.
 */
#include <strings.h>
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <sql.h>
#include <sqlext.h>

typedef SQLRETURN (*driver_connect_fn)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT,
                                       SQLCHAR *, SQLSMALLINT, SQLSMALLINT *, SQLUSMALLINT);

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC hdbc, SQLHWND hwnd, SQLCHAR *in, SQLSMALLINT in_len,
                                   SQLCHAR *out, SQLSMALLINT out_max, SQLSMALLINT *out_len,
                                   SQLUSMALLINT completion)
{
    static driver_connect_fn sqlite_connect;
    char conn[4096], rewritten[4200];
    size_t len = in_len == SQL_NTS ? strlen((char *)in) : (size_t)in_len;
    char *pos, *p;

    if (!sqlite_connect)
        sqlite_connect = (driver_connect_fn)dlsym(dlopen(SQLITE_ODBC, RTLD_NOW), "SQLDriverConnect");
    if (!sqlite_connect || len >= sizeof(conn))
        return SQL_ERROR;
    memcpy(conn, in, len);
    conn[len] = '\0';

    /* find the key DBQ, in any case, at the start of a pair */
    for (pos = conn; *pos; pos++)
        if ((pos == conn || pos[-1] == ';') && strncasecmp(pos, "DBQ=", 4) == 0)
            break;
    if (*pos) {
        for (p = pos + 4; *p && *p != ';'; p++)
            ;
        snprintf(rewritten, sizeof(rewritten), "%.*sDatabase=%.*s%s",
                 (int)(pos - conn), conn, (int)(p - pos - 4), pos + 4, p);
    } else {
        strcpy(rewritten, conn);
    }
    return sqlite_connect(hdbc, hwnd, (SQLCHAR *)rewritten, SQL_NTS, out, out_max, out_len, completion);
}
