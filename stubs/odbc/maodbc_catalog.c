/* Stand-in layer in front of the MariaDB ODBC driver (libmaodbc.so), for the EPD cache's data
 * source that db/setup.sh registers. The driver takes the length of a wide catalog name in
 * characters where ODBC gives it in bytes, so it reads past the name that OdbcConnection.
 * ChangeDatabase hands over and, by what lies behind it, now and then fails with HY001. This
 * layer hands on the length in characters; every other call goes to the driver, which it links. */
#define _GNU_SOURCE
#include <dlfcn.h>

#define SQL_ATTR_CURRENT_CATALOG 109

typedef short (*SetConnectAttrW)(void *connection, int attribute, void *value, int length);

short SQLSetConnectAttrW(void *connection, int attribute, void *value, int length)
{
  SetConnectAttrW driver = (SetConnectAttrW)dlsym(RTLD_NEXT, "SQLSetConnectAttrW");
  if (attribute == SQL_ATTR_CURRENT_CATALOG && length > 0)
    length /= 2;
  return driver(connection, attribute, value, length);
}
