/*
 * Stand-in for the vendor USB printer driver \SDK\Trace.dll / \SDK\Trace64.dll (declared in
 * src/QLabelSDK/PrinterControl/API_EZio.cs and API_EZio_64.cs), built into bin/SDK/libtrace.so
 * and mapped by App.config. A "USB printer" here is a stand-in printer (stubs/Printer) reachable
 * on the loopback TCP port(s) of STANDIN_USB_PORT (default 9200; several as "9200,9201").
 *   FindFirstUSB/FindNextUSB  list the printers that answer, as "USB\VID_195F&PID_<4 hex>\<model>",
 *                             the model taken from the F/W line of their ~B reply
 *   OpenUSB(device string)    connects to that printer (one connection until closeport)
 *   sendbuf / RcvBuf          write bytes / return what has arrived (0 when nothing within ~50 ms)
 *   closeport                 closes the connection
 * C bool = 4-byte int.
 */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <errno.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define MAX_PRINTERS 8

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int fd = -1;
static char found[MAX_PRINTERS][256];
static int found_port[MAX_PRINTERS], found_count, found_next;
static int connect_port(int port)
{
    struct sockaddr_in a;
    int one = 1, s = socket(AF_INET, SOCK_STREAM, 0);
    if (s < 0) return -1;
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    a.sin_port = htons(port);
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (connect(s, (struct sockaddr *)&a, sizeof a) < 0) { close(s); return -1; }
    setsockopt(s, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    return s;
}

/* Asks the printer on port for ~B and copies the model of its "F/W : <model> <version>" line. */
static int ask_model(int port, char *model, size_t size)
{
    char reply[2048], *fw, *end, *space;
    int n = 0, r, s = connect_port(port);
    struct pollfd p;
    if (s < 0) return 0;
    if (send(s, "\r\n~B\r\n", 6, MSG_NOSIGNAL) != 6) { close(s); return 0; }
    p.fd = s;
    p.events = POLLIN;
    reply[0] = 0;
    /* Until a whole F/W line has arrived, at most ~3 s between chunks. */
    while (n < (int)sizeof reply - 1 && poll(&p, 1, 3000) > 0 && (r = recv(s, reply + n, sizeof reply - 1 - n, 0)) > 0)
    {
        reply[n += r] = 0;
        if ((fw = strstr(reply, "F/W : ")) && strchr(fw, '\n')) break;
    }
    close(s);
    if (!(fw = strstr(reply, "F/W : ")) || !(end = strpbrk(fw, "\r\n"))) return 0;
    *end = 0;
    fw += 6;
    if (!(space = strrchr(fw, ' '))) return 0;
    *space = 0;
    snprintf(model, size, "%s", fw);
    return 1;
}

static void enumerate(void)
{
    const char *ports = getenv("STANDIN_USB_PORT");
    char list[256], *tok, *save = NULL, model[200];
    snprintf(list, sizeof list, "%s", ports && *ports ? ports : "9200");
    found_count = 0;
    for (tok = strtok_r(list, ",", &save); tok && found_count < MAX_PRINTERS; tok = strtok_r(NULL, ",", &save))
    {
        int port = atoi(tok);
        if (port <= 0 || !ask_model(port, model, sizeof model)) continue;
        snprintf(found[found_count], sizeof found[0], "USB\\VID_195F&PID_%04X\\%s", 0x0100 + found_count, model);
        found_port[found_count++] = port;
    }
    found_next = 0;
}

static int next_found(unsigned char *buf)
{
    if (!buf || found_next >= found_count) { if (buf) buf[0] = 0; return 0; }
    strcpy((char *)buf, found[found_next++]);
    return 1;
}

int FindFirstUSB(unsigned char *buf)
{
    int ok;
    pthread_mutex_lock(&lock);
    enumerate();
    ok = next_found(buf);
    pthread_mutex_unlock(&lock);
    return ok;
}

int FindNextUSB(unsigned char *buf)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = next_found(buf);
    pthread_mutex_unlock(&lock);
    return ok;
}

static void close_fd(void)
{
    if (fd < 0) return;
    shutdown(fd, SHUT_RDWR);
    close(fd);
    fd = -1;
}

/* The port of the listed printer named device, or -1. */
static int port_of(const char *device)
{
    int i;
    for (i = 0; device && i < found_count; i++)
        if (strcmp(device, found[i]) == 0) return found_port[i];
    return -1;
}

int OpenUSB(const char *device)
{
    int ok, port;
    pthread_mutex_lock(&lock);
    close_fd();
    if ((port = port_of(device)) < 0) { enumerate(); port = port_of(device); }
    if (port >= 0) fd = connect_port(port);
    ok = fd >= 0;
    pthread_mutex_unlock(&lock);
    return ok;
}

void closeport(void)
{
    pthread_mutex_lock(&lock);
    close_fd();
    pthread_mutex_unlock(&lock);
}

int sendbuf(const unsigned char *b, int n)
{
    int done = 0, r, f;
    pthread_mutex_lock(&lock);
    f = fd;
    pthread_mutex_unlock(&lock);
    if (f < 0 || !b) return 0;
    while (done < n)
    {
        r = (int)send(f, b + done, n - done, MSG_NOSIGNAL);
        if (r < 0 && errno == EINTR) continue;
        if (r <= 0) break;
        done += r;
    }
    return done;
}

int RcvBuf(unsigned char *b, int n)
{
    struct pollfd p;
    int r, f;
    pthread_mutex_lock(&lock);
    f = fd;
    pthread_mutex_unlock(&lock);
    if (f < 0 || !b || n <= 0) return 0;
    p.fd = f;
    p.events = POLLIN;
    r = poll(&p, 1, 50);
    if (r > 0 && (p.revents & POLLIN)) r = (int)read(f, b, n);
    else if (r > 0) r = 0;
    else return 0;
    /* Closed or failed: wait as if nothing came, so a polling caller does not spin. */
    if (r <= 0) { usleep(50000); return 0; }
    return r;
}
