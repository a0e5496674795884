/*
 * Stand-in for wininet.dll, the Windows Internet API, built as libwininet.so beside the assemblies
 * so that Mono finds it for PrintServerLib.GenericFunctions.IsConnectedToInternet.
 *
 * InternetGetConnectedState answers from this machine: connected when a network interface other
 * than loopback is up and running, with the LAN flag in flags; else not connected and 0.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *a;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (a = list; a != NULL; a = a->ifa_next)
            if ((a->ifa_flags & (IFF_UP | IFF_RUNNING)) == (IFF_UP | IFF_RUNNING) && !(a->ifa_flags & IFF_LOOPBACK))
                connected = 1;
        freeifaddrs(list);
    }
    *flags = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
