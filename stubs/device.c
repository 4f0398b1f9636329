/* Stand-in for the device, not part of the program: opens a pseudo-terminal, links its name to
   the path given (and prints it), and plays the device side of the flashing protocol on a disk
   image file. <program .../> takes num_partition_sectors x SECTOR_SIZE_IN_BYTES raw bytes and
   writes them at start_sector x SECTOR_SIZE_IN_BYTES; <read .../> sends those bytes back.
   Usage: device IMAGE LINK */
#define _GNU_SOURCE
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define RESPONSE(value, raw) "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><data><response value=\"" \
    value "\"" raw " /></data>"
#define ACK(raw) RESPONSE("ACK", " rawmode=\"" raw "\"")

static int master;
static char in[1 << 20];
static size_t have;

static void receive(void)
{
    ssize_t n = read(master, in + have, sizeof in - have);
    if (n <= 0)
        exit(n < 0 ? 1 : 0);
    have += n;
}

static void consume(size_t n)
{
    memmove(in, in + n, have - n);
    have -= n;
}

static void send_all(const char *data, size_t n)
{
    while (n > 0) {
        ssize_t done = write(master, data, n);
        if (done <= 0)
            exit(1);
        data += done;
        n -= done;
    }
}

static void say(const char *response)
{
    send_all(response, strlen(response));
}

static long attribute(const char *command, const char *name)
{
    char key[64];
    snprintf(key, sizeof key, " %s=\"", name);
    const char *at = strstr(command, key);
    return at ? atol(at + strlen(key)) : -1;
}

int main(int argc, char **argv)
{
    if (argc != 3) {
        fprintf(stderr, "usage: %s IMAGE LINK\n", argv[0]);
        return 2;
    }
    FILE *image = fopen(argv[1], "r+b");
    if (!image)
        image = fopen(argv[1], "w+b");
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (!image || master < 0 || grantpt(master) || unlockpt(master))
        return 1;
    /* The device keeps its own end of the terminal open, so the program may close and reopen
       the port, and sets it raw so nothing is echoed or translated. */
    int slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    struct termios raw;
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    unlink(argv[2]);
    if (symlink(ptsname(master), argv[2]))
        return 1;
    printf("%s -> %s\n", argv[2], ptsname(master));
    fflush(stdout);

    for (;;) {
        char *end;
        while (!(end = memmem(in, have, "</data>", 7)))
            receive();
        size_t length = end + 7 - in;
        char command[4096];
        snprintf(command, sizeof command, "%.*s", (int)length, in);
        consume(length);
        long size = attribute(command, "SECTOR_SIZE_IN_BYTES");
        long count = attribute(command, "num_partition_sectors");
        long start = attribute(command, "start_sector");
        int valid = size > 0 && count >= 0 && start >= 0;
        if (valid && strstr(command, "<program ")) {
            say(ACK("true"));
            fseek(image, start * size, SEEK_SET);
            for (size_t left = (size_t)size * count; left > 0;) {
                if (have == 0)
                    receive();
                size_t part = have < left ? have : left;
                fwrite(in, 1, part, image);
                consume(part);
                left -= part;
            }
            fflush(image);
            say(ACK("false"));
        } else if (valid && strstr(command, "<read ")) {
            /* Data and both responses go out in one burst, as the program expects. */
            size_t bytes = (size_t)size * count, head = strlen(ACK("true")), tail = strlen(ACK("false"));
            char *out = calloc(1, head + bytes + tail);
            memcpy(out, ACK("true"), head);
            fseek(image, start * size, SEEK_SET);
            fread(out + head, 1, bytes, image);
            memcpy(out + head + bytes, ACK("false"), tail);
            send_all(out, head + bytes + tail);
            free(out);
        } else {
            say(RESPONSE("NAK", ""));
        }
    }
}
