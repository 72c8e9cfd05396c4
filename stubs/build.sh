#!/usr/bin/env bash
# Builds the stand-in Access ODBC driver (access_odbc.c) and registers it with unixODBC
# under the Access driver's name. Needs Debian's gcc, unixodbc, unixodbc-dev and libsqliteodbc.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
sqlite=$(dpkg -L libsqliteodbc | grep '/libsqlite3odbc\.so$' | head -n 1)
mkdir -p "$here/bin"
gcc -shared -fPIC -O2 -o "$here/bin/libaccess_odbc.so" "$here/access_odbc.c" \
    -DSQLITE_ODBC="\"$sqlite\"" -Wl,--no-as-needed "$sqlite" -Wl,-rpath,"$(dirname "$sqlite")" -ldl
printf '[Microsoft Access Driver (*.mdb, *.accdb)]\nDescription=Stand-in over SQLite ODBC\nDriver=%s\n' \
    "$here/bin/libaccess_odbc.so" > "$here/bin/odbcinst.ini"
odbcinst -i -d -f "$here/bin/odbcinst.ini" >/dev/null
odbcinst -q -d -n 'Microsoft Access Driver (*.mdb, *.accdb)'
