/*
 * Stand-in for the ag34980a IVI-C driver and the instrument behind it: a 34980A mainframe with
 * 34951A DAC modules. The real driver is a Windows DLL that talks to the device; this library takes
 * its place so that the example runs without either. It opens sessions on well-formed GPIB, USB and
 * TCPIP resources, keeps each channel's setup, refuses what the instrument refuses, and writes one
 * line for each call it accepts to standard output, or appends it to the file that AG34980A_LOG names.
 * Built by src/IVICExample.csproj into libag34980a.so beside the exe.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define SESSIONS 16
#define SLOTS 8
#define DACS 4		/* DAC channels of a 34951A, numbered sccc: slot s, channel 001 to 004 */

enum
{
	ERR_RESOURCE = -1,
	ERR_SESSION = -2,
	ERR_CHANNEL = -3,
	ERR_CLOCK = -4,
	ERR_EXTERNAL_CLOCK = -5,
	ERR_SHAPE = -6,
	ERR_POINTS = -7,
	ERR_TRIGGER = -8,
	ERR_CYCLES = -9,
	ERR_SESSIONS = -10
};

static const char *const messages[] =
{
	"No error",
	"Resource not found: expected GPIBn::address, USBn::vendor::product::serial or TCPIPn::host",
	"Session is not open",
	"Channel must be sccc: slot 1 to 8, DAC channel 001 to 004",
	"Clock source must be INTernal, EXTernal or STEP",
	"External clock frequency must be between 1 and 10e6 Hz",
	"Waveform must be SINusoid, SQUare, TRIangle or RAMP",
	"Number of points must be between 8 and 512,000",
	"Trigger source must be IMMediate, MANual or EXTernal",
	"Number of cycles must be between 1 and 254, or 0 for continuous",
	"Too many open sessions"
};

static const char *const clocks[] = { "INTernal", "EXTernal", "STEP", NULL };
static const char *const shapes[] = { "SINusoid", "SQUare", "TRIangle", "RAMP", NULL };
static const char *const triggers[] = { "IMMediate", "MANual", "EXTernal", NULL };

struct channel
{
	const char *clock;
	double frequency;
	int divisor;
	const char *shape;	/* NULL when the channel holds user points */
	int points;
	double *data;
	const char *trigger;
	int cycles;
	double level;
	double offset;
};

static char sessions[SESSIONS][256];	/* the resource of each open session, empty when closed */
static struct channel channels[SLOTS * DACS];

static void say(const char *format, ...)
{
	const char *name = getenv("AG34980A_LOG");
	FILE *out = name && *name ? fopen(name, "a") : stdout;
	va_list args;
	if (!out)
	{
		return;
	}
	va_start(args, format);
	vfprintf(out, format, args);
	va_end(args);
	fputc('\n', out);
	if (out == stdout)
	{
		fflush(out);
	}
	else
	{
		fclose(out);
	}
}

/* True when s is not empty and holds only characters of set. */
static int made_of(const char *s, const char *set)
{
	return *s && !s[strspn(s, set)];
}

#define DIGITS "0123456789"
#define ALNUM DIGITS "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"

/* Checks a VISA resource name of the three kinds that the instrument offers; "::INSTR" may end it. */
static int well_formed(const char *resource)
{
	char text[256], *part[6], *p = text;
	int n = 0;
	size_t kind;
	if (strlen(resource) >= sizeof text)
	{
		return 0;
	}
	strcpy(text, resource);
	while (n < 6)
	{
		part[n++] = p;
		if (!(p = strstr(p, "::")))
		{
			break;
		}
		*p = 0;
		p += 2;
	}
	if (p || n < 2)
	{
		return 0;
	}
	if (!strcasecmp(part[n - 1], "INSTR"))
	{
		n--;
	}
	/* The interface's name, then its board number, which may be left out. */
	kind = strcspn(part[0], DIGITS);
	if (part[0][kind + strspn(part[0] + kind, DIGITS)])
	{
		return 0;
	}
	if (kind == 4 && !strncasecmp(part[0], "GPIB", 4))
	{
		return n == 2 && made_of(part[1], DIGITS) && atoi(part[1]) <= 30;
	}
	if (kind == 3 && !strncasecmp(part[0], "USB", 3))
	{
		return n == 4 && made_of(part[1], ALNUM) && made_of(part[2], ALNUM) && made_of(part[3], ALNUM);
	}
	if (kind == 5 && !strncasecmp(part[0], "TCPIP", 5))
	{
		return n == 2 && made_of(part[1], ALNUM ".-");
	}
	return 0;
}

/* Finds a SCPI word in its long form or in its short form (its capitals), in any case. */
static const char *scpi(const char *word, const char *const *list)
{
	for (; *list; list++)
	{
		size_t n = strspn(*list, "ABCDEFGHIJKLMNOPQRSTUVWXYZ");
		if (!strcasecmp(word, *list) || (strlen(word) == n && !strncasecmp(word, *list, n)))
		{
			return *list;
		}
	}
	return NULL;
}

static int is_open(int vi)
{
	return vi > 0 && vi <= SESSIONS && sessions[vi - 1][0];
}

/* The channel that a channel list of one channel names, or NULL; *status tells why not. */
static struct channel *channel(int vi, const char *list, int *status)
{
	*status = ERR_SESSION;
	if (!is_open(vi))
	{
		return NULL;
	}
	*status = ERR_CHANNEL;
	if (strlen(list) != 4 || !made_of(list, DIGITS) || list[0] < '1' || list[0] > '0' + SLOTS || atoi(list + 1) < 1 || atoi(list + 1) > DACS)
	{
		return NULL;
	}
	*status = 0;
	return &channels[(list[0] - '1') * DACS + atoi(list + 1) - 1];
}

int ag34980a_init(const char *resource, unsigned short id_query, unsigned short reset, int *vi)
{
	int i;
	*vi = 0;
	if (!well_formed(resource))
	{
		return ERR_RESOURCE;
	}
	for (i = 0; i < SESSIONS && sessions[i][0]; i++)
	{
	}
	if (i == SESSIONS)
	{
		return ERR_SESSIONS;
	}
	strcpy(sessions[i], resource);
	if (reset)
	{
		for (int c = 0; c < SLOTS * DACS; c++)
		{
			free(channels[c].data);
		}
		memset(channels, 0, sizeof channels);
	}
	*vi = i + 1;
	say("init %s: session %d, id query %d, reset %d", resource, *vi, id_query, reset);
	return 0;
}

int ag34980a_close(int vi)
{
	if (!is_open(vi))
	{
		return ERR_SESSION;
	}
	say("close session %d (%s)", vi, sessions[vi - 1]);
	sessions[vi - 1][0] = 0;
	return 0;
}

int ag34980a_error_message(int vi, int status, char message[256])
{
	int i = -status;
	snprintf(message, 256, "%s (status %d)", status >= 0 ? messages[0] : i < (int)(sizeof messages / sizeof *messages) ? messages[i] : "Unknown error", status);
	say("error_message session %d: %s", vi, message);
	return 0;
}

int ag34980a_ConfigureClock(int vi, const char *list, const char *source, double frequency, int divisor)
{
	int status;
	struct channel *c = channel(vi, list, &status);
	const char *clock = scpi(source, clocks);
	if (!c)
	{
		return status;
	}
	if (!clock)
	{
		return ERR_CLOCK;
	}
	if (clock == clocks[1] && (frequency < 1 || frequency > 10e6))
	{
		return ERR_EXTERNAL_CLOCK;
	}
	c->clock = clock;
	c->frequency = frequency;
	c->divisor = divisor;
	say("session %d channel %s clock %s, frequency %g Hz, divisor %d", vi, list, clock, frequency, divisor);
	return 0;
}

int ag34980a_ConfigureStandardWaveform(int vi, const char *list, const char *name, int points)
{
	int status;
	struct channel *c = channel(vi, list, &status);
	const char *shape = scpi(name, shapes);
	if (!c)
	{
		return status;
	}
	if (!shape)
	{
		return ERR_SHAPE;
	}
	if (points < 8 || points > 512000)
	{
		return ERR_POINTS;
	}
	free(c->data);
	c->data = NULL;
	c->shape = shape;
	c->points = points;
	say("session %d channel %s waveform %s, %d points", vi, list, shape, points);
	return 0;
}

int ag34980a_ConfigureUserWaveform(int vi, const char *list, int count, const double *points)
{
	int status, i;
	struct channel *c = channel(vi, list, &status);
	char *text, *p;
	if (!c)
	{
		return status;
	}
	if (count < 1 || count > 512000)
	{
		return ERR_POINTS;
	}
	free(c->data);
	c->data = malloc(count * sizeof *points);
	memcpy(c->data, points, count * sizeof *points);
	c->shape = NULL;
	c->points = count;
	p = text = malloc(count * 24 + 1);
	*p = 0;
	for (i = 0; i < count; i++)
	{
		p += sprintf(p, " %g", points[i]);
	}
	say("session %d channel %s waveform user, %d points:%s", vi, list, count, text);
	free(text);
	return 0;
}

int ag34980a_ConfigureTrigger(int vi, const char *list, const char *source)
{
	int status;
	struct channel *c = channel(vi, list, &status);
	const char *trigger = scpi(source, triggers);
	if (!c)
	{
		return status;
	}
	if (!trigger)
	{
		return ERR_TRIGGER;
	}
	c->trigger = trigger;
	say("session %d channel %s trigger %s", vi, list, trigger);
	return 0;
}

int ag34980a_ConfigureOutput(int vi, const char *list, int cycles, double level, double offset)
{
	int status;
	struct channel *c = channel(vi, list, &status);
	if (!c)
	{
		return status;
	}
	if (cycles < 0 || cycles > 254)
	{
		return ERR_CYCLES;
	}
	c->cycles = cycles;
	c->level = level;
	c->offset = offset;
	say("session %d channel %s cycles %d, level %g V, offset %g V", vi, list, cycles, level, offset);
	return 0;
}

int ag34980a_Initiate(int vi, const char *list)
{
	int status;
	struct channel *c = channel(vi, list, &status);
	if (!c)
	{
		return status;
	}
	say("session %d channel %s started: clock %s %g Hz divisor %d, waveform %s %d points, trigger %s, cycles %d, level %g V, offset %g V",
		vi, list, c->clock ? c->clock : "(none)", c->frequency, c->divisor, c->shape ? c->shape : c->data ? "user" : "(none)",
		c->points, c->trigger ? c->trigger : "(none)", c->cycles, c->level, c->offset);
	return 0;
}
