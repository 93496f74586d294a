/*
 * Stand-in for SyleRo.dll and the motion controller behind it, which cannot be had here: a plain
 * replacement that lets the library run. It keeps settings, named values, VR and TABLE memory, axis
 * positions, I/O, channels (as a loopback), programs, the scope and parameter blocks in the context
 * that SyleRo_CreateContext makes; routines that would only act on the machine echo themselves as a
 * MESSAGE event. It drives no hardware and holds no controller key.
 */
#include <limits.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef int BOOL;
typedef BOOL (*Callback)(void *EventContext, int EventType, int IntegerData, const char *StringData);

enum { WRITE_FAIL, READ_FAIL, MESSAGE, RECEIVE, BUFFER_OVERRUN, PROGRESS_CREATE, PROGRESS_DESTROY, PROGRESS_SET_POS, GET_CONTROLLER_KEY };
enum { E_OK, E_PORT_CLOSED, E_OUT_OF_RANGE, E_NOT_FOUND, E_FILE, E_REFUSED };
enum { AXIS_BLOCK = 1, SYSTEM_BLOCK, VR_BLOCK, TABLE_BLOCK, PROGRAM_BLOCK };
enum { ETHERNET = 2, ANY = -1, NAME = 96, TEXT = 1024, AXES = 64, VRS = 32768, TABLE = 65536, IOS = 1024, CHANNELS = 16, BLOCKS = 64 };

typedef struct { char name[NAME]; double value; } Value;
typedef struct { char name[NAME]; char **lines; int count; } Prog;
typedef struct { int kind; char program[NAME]; int process; char (*entries)[NAME]; int count; } Block;

typedef struct {
	char host[NAME];
	int board, cmd_protocol, flush_before_write, fast_serial_mode, error;
	char open[65536];
	int opened;
	Callback callback;
	void *event_context;
	Value *values;
	int value_count;
	double vr[VRS], table[TABLE];
	int base[AXES], base_count;
	char outputs[IOS], inputs[IOS];
	char received[CHANNELS][TEXT];
	int received_count[CHANNELS];
	Prog *programs;
	int program_count, selected;
	BOOL scope_on;
	int scope_start, scope_end;
	char scope_params[TEXT];
	Block blocks[BLOCKS];
} Ctx;

#define OPEN if (!c->opened) return result(c, E_PORT_CLOSED)
#define RANGE(start, count, size) if ((start) < 0 || (count) < 0 || (start) + (count) > (size)) return result(c, E_OUT_OF_RANGE)

static BOOL result(Ctx *c, int code) { c->error = code; return code == E_OK; }

static void raise(Ctx *c, int type, int data, const char *text)
{
	if (c->opened && c->callback) c->callback(c->event_context, type, data, text);
}

static BOOL echo(Ctx *c, const char *format, ...)
{
	OPEN;
	char text[TEXT];
	va_list args;
	va_start(args, format);
	vsnprintf(text, TEXT, format, args);
	va_end(args);
	raise(c, MESSAGE, 0, text);
	return result(c, E_OK);
}

/* Named values: one store, names case-insensitive; a name never set reads 0. */
static double *value(Ctx *c, const char *name)
{
	for (int i = 0; i < c->value_count; i++)
		if (!strcasecmp(c->values[i].name, name)) return &c->values[i].value;
	c->values = realloc(c->values, (c->value_count + 1) * sizeof(Value));
	Value *v = &c->values[c->value_count++];
	snprintf(v->name, NAME, "%s", name);
	v->value = 0;
	return &v->value;
}

static double *named(Ctx *c, const char *format, ...)
{
	char name[NAME];
	va_list args;
	va_start(args, format);
	vsnprintf(name, NAME, format, args);
	va_end(args);
	return value(c, name);
}

/* Axis -1 is the base axis; -1 is returned for an axis outside 0-63. */
static int axis(Ctx *c, int number)
{
	number = number == -1 ? c->base[0] : number;
	return number >= 0 && number < AXES ? number : -1;
}

#define SET(...) OPEN; *named(c, __VA_ARGS__) = Value; return result(c, E_OK)
#define GET(...) OPEN; *Value = *named(c, __VA_ARGS__); return result(c, E_OK)
#define AXIS(number) OPEN; int a = axis(c, number); if (a < 0) return result(c, E_OUT_OF_RANGE)

void *SyleRo_CreateContext(void)
{
	Ctx *c = calloc(1, sizeof(Ctx));
	c->base_count = 1;
	return c;
}

static void clear(Prog *p)
{
	for (int i = 0; i < p->count; i++) free(p->lines[i]);
	free(p->lines);
	p->lines = NULL;
	p->count = 0;
}

void SyleRo_DestroyContext(Ctx *c)
{
	for (int i = 0; i < c->program_count; i++) clear(&c->programs[i]);
	for (int i = 0; i < BLOCKS; i++) free(c->blocks[i].entries);
	free(c->programs);
	free(c->values);
	free(c);
}

void SyleRo_SetHost(Ctx *c, const char *Host) { snprintf(c->host, NAME, "%s", Host); }
void SyleRo_SetHostAddress(Ctx *c, const char *HostAddress) { SyleRo_SetHost(c, HostAddress); }
BOOL SyleRo_SetBoard(Ctx *c, short Board) { c->board = Board; return result(c, E_OK); }
int64_t SyleRo_GetBoard(Ctx *c) { return c->board; }
void SyleRo_SetCmdProtocol(Ctx *c, int CmdProtocol) { c->cmd_protocol = CmdProtocol; }
int SyleRo_GetCmdProtocol(Ctx *c) { return c->cmd_protocol; }
void SyleRo_SetFlushBeforeWrite(Ctx *c, int FlushBeforeWrite) { c->flush_before_write = FlushBeforeWrite; }
int SyleRo_GetFlushBeforeWrite(Ctx *c) { return c->flush_before_write; }
void SyleRo_SetFastSerialMode(Ctx *c, int FastSerialMode) { c->fast_serial_mode = FastSerialMode; }
int SyleRo_GetFastSerialMode(Ctx *c) { return c->fast_serial_mode; }
int SyleRo_GetLastError(Ctx *c) { return c->error; }
BOOL SyleRo_IsError(Ctx *c) { return c->error != E_OK; }

/* A BSTR as 64-bit .NET on Linux frees it: 4 zero bytes, the byte count, UTF-16 text and a 0. */
uint16_t *SyleRo_GetHostAddress(Ctx *c)
{
	uint32_t length = strlen(c->host), bytes = 2 * length;
	char *block = calloc(1, 8 + bytes + 2);
	memcpy(block + 4, &bytes, 4);
	uint16_t *text = (uint16_t *)(block + 8);
	for (uint32_t i = 0; i < length; i++) text[i] = (unsigned char)c->host[i];
	return text;
}

BOOL SyleRo_ProductVersion(Ctx *c, char *Version, int VersionSize)
{
	snprintf(Version, VersionSize, "1.0 stand-in");
	return result(c, E_OK);
}

BOOL SyleRo_ProductName(Ctx *c, char *Name, int NameSize)
{
	snprintf(Name, NameSize, "SyleRo controller stand-in");
	return result(c, E_OK);
}

BOOL SyleRo_Open(Ctx *c, short PortType, short PortId, void *NativeCommunicationsEventContext, Callback NativeCommunicationsEvent)
{
	if (!c->host[0] || PortType != ETHERNET || PortId == ANY) return result(c, E_REFUSED);
	if (!c->open[(uint16_t)PortId]) c->opened++;
	c->open[(uint16_t)PortId] = 1;
	c->callback = NativeCommunicationsEvent;
	c->event_context = NativeCommunicationsEventContext;
	return result(c, E_OK);
}

void SyleRo_Close(Ctx *c, short PortId)
{
	if (PortId == ANY) {
		memset(c->open, 0, sizeof c->open);
		c->opened = 0;
	} else if (c->open[(uint16_t)PortId]) {
		c->open[(uint16_t)PortId] = 0;
		c->opened--;
	}
}

BOOL SyleRo_IsOpen(Ctx *c, short PortId) { return PortId == ANY ? c->opened > 0 : c->open[(uint16_t)PortId]; }
int SyleRo_GetConnectionType(Ctx *c) { return c->opened ? ETHERNET : -1; }

BOOL SyleRo_SetVariable(Ctx *c, const char *Variable, double Value) { SET("%s", Variable); }
BOOL SyleRo_GetVariable(Ctx *c, const char *Variable, double *Value) { GET("%s", Variable); }
BOOL SyleRo_SetAxisVariable(Ctx *c, const char *Variable, short Axis, double Value) { AXIS(Axis); SET("%s AXIS(%d)", Variable, a); }
BOOL SyleRo_GetAxisVariable(Ctx *c, const char *Variable, short Axis, double *Value) { AXIS(Axis); GET("%s AXIS(%d)", Variable, a); }
BOOL SyleRo_SetProcVariable(Ctx *c, const char *Variable, short Process, double Value) { SET("%s PROC(%d)", Variable, Process); }
BOOL SyleRo_GetProcVariable(Ctx *c, const char *Variable, short Proc, double *Value) { GET("%s PROC(%d)", Variable, Proc); }
BOOL SyleRo_SetProgramVariable(Ctx *c, const char *Variable, const char *Program, short Proc, double Value) { SET("%s %s PROC(%d)", Variable, Program, Proc); }
BOOL SyleRo_GetProgramVariable(Ctx *c, const char *Variable, const char *Program, short Proc, double *Value) { GET("%s %s PROC(%d)", Variable, Program, Proc); }
BOOL SyleRo_SetSlotVariable(Ctx *c, const char *Variable, short Slot, double Value) { SET("%s SLOT(%d)", Variable, Slot); }
BOOL SyleRo_GetSlotVariable(Ctx *c, const char *Variable, short Slot, double *Value) { GET("%s SLOT(%d)", Variable, Slot); }
BOOL SyleRo_SetPortVariable(Ctx *c, const char *Variable, short Port, double Value) { SET("%s PORT(%d)", Variable, Port); }
BOOL SyleRo_GetPortVariable(Ctx *c, const char *Variable, short Port, double *Value) { GET("%s PORT(%d)", Variable, Port); }
BOOL SyleRo_GetProcessVariable(Ctx *c, short Variable, short Process, double *Value) { GET("%d PROC(%d)", Variable, Process); }
BOOL SyleRo_Ain(Ctx *c, short Channel, double *Value) { GET("AIN(%d)", Channel); }
BOOL SyleRo_CoWrite(Ctx *c, short slotNumber, short address, int index, int subIndex, short type, double Value) { SET("CO(%d,%d,%d,%d)", slotNumber, address, index, subIndex); }
BOOL SyleRo_CoWriteAxis(Ctx *c, short AxisNumber, int index, int subIndex, short type, double Value) { SET("CO AXIS(%d,%d,%d)", AxisNumber, index, subIndex); }

BOOL SyleRo_GetProcessVariableStr(Ctx *c, const char *ProcessVarStr, short Process, char *ProcessVarOutput)
{
	OPEN;
	sprintf(ProcessVarOutput, "%g", *named(c, "%s PROC(%d)", ProcessVarStr, Process));
	return result(c, E_OK);
}

BOOL SyleRo_Aout(Ctx *c, short Channel, double Value, double *AoutVal)
{
	OPEN;
	*AoutVal = *named(c, "AOUT(%d)", Channel) = Value;
	return result(c, E_OK);
}

BOOL SyleRo_MechatroLink(Ctx *c, short Module, short Function, short NumberOfParameter, double MLPParameter, double *PdResult)
{
	OPEN;
	*PdResult = *named(c, "MECHATROLINK(%d,%d)", Module, Function);
	return echo(c, "MechatroLink(%d,%d,%d,%g)", Module, Function, NumberOfParameter, MLPParameter);
}

static BOOL mark(Ctx *c, const char *name, short Axis, short *Value)
{
	AXIS(Axis);
	*Value = (short)*named(c, "%s AXIS(%d)", name, a);
	return result(c, E_OK);
}

BOOL SyleRo_Mark(Ctx *c, short Axis, short *Value) { return mark(c, "MARK", Axis, Value); }
BOOL SyleRo_MarkB(Ctx *c, short Axis, short *Value) { return mark(c, "MARKB", Axis, Value); }

static BOOL to_vr(Ctx *c, int index, double value)
{
	RANGE(index, 1, VRS);
	c->vr[index] = value;
	return result(c, E_OK);
}

BOOL SyleRo_SetVr(Ctx *c, short Variable, double Value) { OPEN; return to_vr(c, Variable, Value); }
BOOL SyleRo_CoRead(Ctx *c, short slotNumber, short address, int index, int subIndex, short type, int vrNumber) { OPEN; return to_vr(c, vrNumber, *named(c, "CO(%d,%d,%d,%d)", slotNumber, address, index, subIndex)); }
BOOL SyleRo_CoReadAxis(Ctx *c, short AxisNumber, int index, int subIndex, short type, int VrNumber) { OPEN; return to_vr(c, VrNumber, *named(c, "CO AXIS(%d,%d,%d)", AxisNumber, index, subIndex)); }

BOOL SyleRo_GetVr(Ctx *c, short Variable, double *Value)
{
	OPEN;
	RANGE(Variable, 1, VRS);
	*Value = c->vr[Variable];
	return result(c, E_OK);
}

/* One character into each VR from at on, then a 0. */
static BOOL vr_string(Ctx *c, int at, const char *text, int length)
{
	RANGE(at, length + 1, VRS);
	for (int i = 0; i < length; i++) c->vr[at + i] = (unsigned char)text[i];
	c->vr[at + length] = 0;
	return result(c, E_OK);
}

BOOL SyleRo_SetVrString(Ctx *c, short VrPosition, const char *StringValue)
{
	OPEN;
	return vr_string(c, VrPosition, StringValue, strlen(StringValue));
}

BOOL SyleRo_GetVrString(Ctx *c, short VrPosition, char *StringValue)
{
	OPEN;
	RANGE(VrPosition, 1, VRS);
	int n = 0;
	while (n < TEXT - 1 && VrPosition + n < VRS && c->vr[VrPosition + n] != 0) {
		StringValue[n] = (char)c->vr[VrPosition + n];
		n++;
	}
	StringValue[n] = 0;
	return result(c, E_OK);
}

BOOL SyleRo_SetTable(Ctx *c, int StartPosition, int NumberOfValues, double *Values)
{
	OPEN;
	RANGE(StartPosition, NumberOfValues, TABLE);
	memcpy(c->table + StartPosition, Values, NumberOfValues * sizeof(double));
	return result(c, E_OK);
}

BOOL SyleRo_GetTable(Ctx *c, int StartPosition, int NumberOfValues, double *Values)
{
	OPEN;
	RANGE(StartPosition, NumberOfValues, TABLE);
	memcpy(Values, c->table + StartPosition, NumberOfValues * sizeof(double));
	return result(c, E_OK);
}

BOOL SyleRo_Base(Ctx *c, short Axes, double *Order)
{
	OPEN;
	if (Axes < 1 || Axes > AXES) return result(c, E_OUT_OF_RANGE);
	for (int i = 0; i < Axes; i++)
		if (Order[i] < 0 || Order[i] >= AXES) return result(c, E_OUT_OF_RANGE);
	for (int i = 0; i < Axes; i++) c->base[i] = (int)Order[i];
	c->base_count = Axes;
	return result(c, E_OK);
}

/* Sets, or with relative adds to, the DPOS of the base group's axes, or of Axis, Axis+1, ... */
static BOOL move(Ctx *c, int Axes, const double *Distance, int Axis, BOOL relative)
{
	OPEN;
	if (Axes < 0 || Axes > (Axis < 0 ? c->base_count : AXES - Axis)) return result(c, E_OUT_OF_RANGE);
	for (int i = 0; i < Axes; i++) {
		double *dpos = named(c, "DPOS AXIS(%d)", Axis < 0 ? c->base[i] : Axis + i);
		*dpos = relative ? *dpos + Distance[i] : Distance[i];
	}
	return result(c, E_OK);
}

BOOL SyleRo_MoveAbs(Ctx *c, short Axes, double *Distance, short Axis) { return move(c, Axes, Distance, Axis, 0); }
BOOL SyleRo_MoveAbsSP(Ctx *c, short Axes, double *Distance, short Axis) { return move(c, Axes, Distance, Axis, 0); }
BOOL SyleRo_MoveRel(Ctx *c, short Axes, double *Distance, int Axis) { return move(c, Axes, Distance, Axis, 1); }
BOOL SyleRo_MoveRelSP(Ctx *c, short Axes, double *Distance, int Axis) { return move(c, Axes, Distance, Axis, 1); }
BOOL SyleRo_Defpos(Ctx *c, double Value, short Axis) { AXIS(Axis); SET("DPOS AXIS(%d)", a); }

BOOL SyleRo_Op(Ctx *c, short StartChannel, short StopChannel, int Value)
{
	OPEN;
	RANGE(StartChannel, StopChannel - StartChannel + 1, IOS);
	for (int i = StartChannel; i <= StopChannel; i++)
		c->outputs[i] = i - StartChannel < 32 && ((unsigned)Value >> (i - StartChannel) & 1);
	return result(c, E_OK);
}

/* The states of io from start to stop as bits, bit 0 being start. */
static uint64_t bits(const char *io, int start, int stop)
{
	uint64_t value = 0;
	for (int i = start; i <= stop && i - start < 64; i++) value |= (uint64_t)io[i] << (i - start);
	return value;
}

BOOL SyleRo_ReadOp(Ctx *c, short StartChannel, short StopChannel, int *Value)
{
	OPEN;
	RANGE(StartChannel, StopChannel - StartChannel + 1, IOS);
	*Value = (int)(uint32_t)bits(c->outputs, StartChannel, StopChannel);
	return result(c, E_OK);
}

BOOL SyleRo_In(Ctx *c, short StartChannel, short StopChannel, double *Value)
{
	OPEN;
	RANGE(StartChannel, StopChannel - StartChannel + 1, IOS);
	*Value = (double)bits(c->inputs, StartChannel, StopChannel);
	return result(c, E_OK);
}

BOOL SyleRo_InvertIn(Ctx *c, short Input, short State)
{
	OPEN;
	RANGE(Input, 1, IOS);
	c->inputs[Input] = State != 0;
	return result(c, E_OK);
}

/* Channels: a receive buffer each, filled by SendData as a loopback. */
#define CHANNEL OPEN; RANGE(Channel, 1, CHANNELS); char *received = c->received[Channel]; int *count = &c->received_count[Channel]

static void take(char *received, int *count, int n)
{
	memmove(received, received + n, *count - n);
	*count -= n;
}

static int field(const char *received, int count, const char *stops)
{
	int n = 0;
	while (n < count && !strchr(stops, received[n])) n++;
	return n;
}

static BOOL read_fail(Ctx *c, short Channel)
{
	raise(c, READ_FAIL, Channel, NULL);
	return result(c, E_NOT_FOUND);
}

BOOL SyleRo_SendData(Ctx *c, short Channel, const char *Data)
{
	CHANNEL;
	int length = strlen(Data);
	if (*count + length > TEXT) {
		raise(c, WRITE_FAIL, Channel, NULL);
		return result(c, E_OUT_OF_RANGE);
	}
	memcpy(received + *count, Data, length);
	*count += length;
	raise(c, RECEIVE, Channel, NULL);
	return result(c, E_OK);
}

BOOL SyleRo_Key(Ctx *c, short Channel, short *Value)
{
	OPEN;
	RANGE(Channel, 1, CHANNELS);
	*Value = c->received_count[Channel] > 0;
	return result(c, E_OK);
}

BOOL SyleRo_Get(Ctx *c, short Channel, short *Value)
{
	CHANNEL;
	if (!*count) return read_fail(c, Channel);
	*Value = (unsigned char)received[0];
	take(received, count, 1);
	return result(c, E_OK);
}

BOOL SyleRo_Input(Ctx *c, short Channel, double *Value)
{
	CHANNEL;
	if (!*count) return read_fail(c, Channel);
	char number[TEXT + 1];
	int n = field(received, *count, "\r\n,");
	memcpy(number, received, n);
	number[n] = 0;
	*Value = atof(number);
	take(received, count, n < *count ? n + 1 : n);
	return result(c, E_OK);
}

BOOL SyleRo_Linput(Ctx *c, short Channel, short StartVr)
{
	CHANNEL;
	if (!*count) return read_fail(c, Channel);
	int n = field(received, *count, "\r\n");
	if (!vr_string(c, StartVr, received, n)) return 0;
	take(received, count, n < *count ? n + 1 : n);
	return result(c, E_OK);
}

BOOL SyleRo_GetData(Ctx *c, short Channel, char *Data, int SizeData)
{
	CHANNEL;
	int n = *count < SizeData - 1 ? *count : SizeData - 1;
	memcpy(Data, received, n);
	Data[n] = 0;
	take(received, count, n);
	if (*count) raise(c, BUFFER_OVERRUN, Channel, NULL);
	return result(c, E_OK);
}

/* Programs: the controller's list of programs, each a list of lines. */
static Prog *find(Ctx *c, const char *name)
{
	for (int i = 0; i < c->program_count; i++)
		if (!strcasecmp(c->programs[i].name, name)) return &c->programs[i];
	return NULL;
}

static Prog *make(Ctx *c, const char *name)
{
	Prog *p = find(c, name);
	if (p) {
		clear(p);
		return p;
	}
	c->programs = realloc(c->programs, (c->program_count + 1) * sizeof(Prog));
	p = memset(&c->programs[c->program_count++], 0, sizeof(Prog));
	snprintf(p->name, NAME, "%s", name);
	return p;
}

static void insert(Prog *p, int at, const char *line)
{
	p->lines = realloc(p->lines, (p->count + 1) * sizeof(char *));
	memmove(p->lines + at + 1, p->lines + at, (p->count - at) * sizeof(char *));
	p->lines[at] = strdup(line);
	p->count++;
}

BOOL SyleRo_New(Ctx *c, const char *Program)
{
	OPEN;
	make(c, Program);
	return result(c, E_OK);
}

BOOL SyleRo_Select(Ctx *c, const char *Program)
{
	OPEN;
	Prog *p = find(c, Program);
	if (!p) return result(c, E_NOT_FOUND);
	c->selected = p - c->programs;
	return result(c, E_OK);
}

BOOL SyleRo_InsertLine(Ctx *c, const char *Program, short LineNumber, const char *Line)
{
	OPEN;
	Prog *p = find(c, Program);
	if (!p) return result(c, E_NOT_FOUND);
	insert(p, LineNumber < 1 ? 0 : LineNumber - 1 < p->count ? LineNumber - 1 : p->count, Line);
	return result(c, E_OK);
}

BOOL SyleRo_Dir(Ctx *c, char *Directory, int DirectorySize, const char *Option)
{
	OPEN;
	int used = 0;
	Directory[0] = 0;
	for (int i = 0; i < c->program_count; i++) {
		char line[NAME + 16];
		int n = snprintf(line, sizeof line, "%s %d\n", c->programs[i].name, c->programs[i].count);
		if (used + n >= DirectorySize) break;
		strcpy(Directory + used, line);
		used += n;
	}
	return result(c, E_OK);
}

/* Run and Stop act only on a program that the controller holds. */
static BOOL held(Ctx *c, const char *routine, const char *Program, int Process)
{
	OPEN;
	return find(c, Program) ? echo(c, "%s(%s,%d)", routine, Program, Process) : result(c, E_NOT_FOUND);
}

BOOL SyleRo_Run(Ctx *c, const char *Program, int Process) { return held(c, "Run", Program, Process); }
BOOL SyleRo_Stop(Ctx *c, const char *Program, int Process) { return held(c, "Stop", Program, Process); }
BOOL SyleRo_Execute(Ctx *c, const char *Command) { return echo(c, "%s", Command); }

/* Reads a text file into the program called name, or keeps nothing when name is NULL. */
static BOOL load(Ctx *c, const char *path, const char *name)
{
	OPEN;
	FILE *file = fopen(path, "r");
	if (!file) return result(c, E_FILE);
	Prog read = { "" };
	char line[TEXT];
	while (fgets(line, TEXT, file)) {
		line[strcspn(line, "\r\n")] = 0;
		insert(&read, read.count, line);
	}
	fclose(file);
	raise(c, PROGRESS_CREATE, read.count, NULL);
	for (int i = 1; i <= read.count; i++) raise(c, PROGRESS_SET_POS, i, NULL);
	raise(c, PROGRESS_DESTROY, 0, NULL);
	if (!name) {
		clear(&read);
		return result(c, E_OK);
	}
	Prog *p = make(c, name);
	p->lines = read.lines;
	p->count = read.count;
	return result(c, E_OK);
}

/* The length of the folder part of path, its last separator included. */
static int folder(const char *path)
{
	int n = 0;
	for (int i = 0; path[i]; i++)
		if (path[i] == '/' || path[i] == '\\') n = i + 1;
	return n;
}

BOOL SyleRo_LoadProgram(Ctx *c, const char *ProgramFile, BOOL SlowLoad)
{
	char name[NAME];
	snprintf(name, NAME, "%s", ProgramFile + folder(ProgramFile));
	char *dot = strrchr(name, '.');
	if (dot && dot != name) *dot = 0;
	return load(c, ProgramFile, name);
}

BOOL SyleRo_LoadProject(Ctx *c, const char *ProjectFile)
{
	OPEN;
	FILE *file = fopen(ProjectFile, "r");
	if (!file) return result(c, E_FILE);
	char path[PATH_MAX + TEXT];
	int n = folder(ProjectFile);
	memcpy(path, ProjectFile, n);
	BOOL loaded = 1;
	while (loaded && fgets(path + n, TEXT, file)) {
		path[n + strcspn(path + n, "\r\n")] = 0;
		if (path[n]) loaded = SyleRo_LoadProgram(c, path, 0);
	}
	fclose(file);
	return loaded && result(c, E_OK);
}

BOOL SyleRo_LoadSystem(Ctx *c, const char *SystemFile) { return load(c, SystemFile, NULL); }

BOOL SyleRo_TextFileLoader(Ctx *c, const char *SourceFile, int DestinationMemory, const char *DestinationFile, int Protocol, BOOL Compression,
	int CompressionLevel, BOOL Timeout, int TimeoutSeconds, int Direction)
{
	if (Direction == 0) return load(c, SourceFile, DestinationFile);
	OPEN;
	Prog *p = find(c, SourceFile);
	if (!p) return result(c, E_NOT_FOUND);
	FILE *file = fopen(DestinationFile, "w");
	if (!file) return result(c, E_FILE);
	for (int i = 0; i < p->count; i++) fprintf(file, "%s\n", p->lines[i]);
	fclose(file);
	return result(c, E_OK);
}

/* The stand-in holds no controller key, so a protected project never loads here. */
static BOOL refuse_key(Ctx *c)
{
	OPEN;
	raise(c, GET_CONTROLLER_KEY, 0, NULL);
	return result(c, E_REFUSED);
}

BOOL SyleRo_LoadProjectEncryptedKey(Ctx *c, const char *ProjectFile, const char *ControllerKey, int KeyType) { return refuse_key(c); }
BOOL SyleRo_LoadProjectEncryptedRegistry(Ctx *c, const char *ProjectFile, const char *ControllerKey, const char *RegistryKeyType) { return refuse_key(c); }

BOOL SyleRo_Scope(Ctx *c, BOOL OnOff, int SamplePeriod, int TableStart, int TableEnd, const char *CaptureParams)
{
	OPEN;
	RANGE(TableStart, TableEnd - TableStart + 1, TABLE);
	c->scope_on = OnOff;
	c->scope_start = TableStart;
	c->scope_end = TableEnd;
	snprintf(c->scope_params, TEXT, "%s", CaptureParams);
	return result(c, E_OK);
}

BOOL SyleRo_ScopeOnOff(Ctx *c, BOOL OnOff)
{
	OPEN;
	c->scope_on = OnOff;
	return result(c, E_OK);
}

BOOL SyleRo_Trigger(Ctx *c)
{
	OPEN;
	if (!c->scope_on) return result(c, E_OK);
	char params[TEXT];
	strcpy(params, c->scope_params);
	int at = c->scope_start;
	for (char *name = strtok(params, ","); name && at <= c->scope_end; name = strtok(NULL, ",")) {
		name += strspn(name, " ");
		for (char *end = name + strlen(name); end > name && end[-1] == ' '; ) *--end = 0;
		c->table[at++] = *value(c, name);
	}
	return result(c, E_OK);
}

/* Parameter blocks: a kind and a list of entries, names or, for VR and TABLE blocks, indexes. */
static BOOL append(Ctx *c, Block *b, const char *entry)
{
	b->entries = realloc(b->entries, (b->count + 1) * NAME);
	snprintf(b->entries[b->count++], NAME, "%s", entry);
	return result(c, E_OK);
}

static Block *block(Ctx *c, int BlockNumber) { return BlockNumber >= 0 && BlockNumber < BLOCKS ? &c->blocks[BlockNumber] : NULL; }

static BOOL define(Ctx *c, int BlockNumber, int kind, const char *program, int process, const char *entry)
{
	OPEN;
	Block *b = block(c, BlockNumber);
	if (!b) return result(c, E_OUT_OF_RANGE);
	free(b->entries);
	*b = (Block) { kind, "", process, NULL, 0 };
	snprintf(b->program, NAME, "%s", program);
	return append(c, b, entry);
}

static BOOL define_index(Ctx *c, int BlockNumber, int kind, short index)
{
	char text[8];
	sprintf(text, "%d", index);
	return define(c, BlockNumber, kind, "", 0, text);
}

BOOL SyleRo_PRMBLK_DefineAxis(Ctx *c, int BlockNumber, const char *Variable) { return define(c, BlockNumber, AXIS_BLOCK, "", 0, Variable); }
BOOL SyleRo_PRMBLK_DefineSystem(Ctx *c, int BlockNumber, const char *Variable) { return define(c, BlockNumber, SYSTEM_BLOCK, "", 0, Variable); }
BOOL SyleRo_PRMBLK_DefineVr(Ctx *c, int BlockNumber, short Variable) { return define_index(c, BlockNumber, VR_BLOCK, Variable); }
BOOL SyleRo_PRMBLK_DefineTable(Ctx *c, int BlockNumber, short Variable) { return define_index(c, BlockNumber, TABLE_BLOCK, Variable); }

BOOL SyleRo_PRMBLK_DefineProgram(Ctx *c, int BlockNumber, const char *ProgramName, int ProcessNumber, const char *Variable)
{
	return define(c, BlockNumber, PROGRAM_BLOCK, ProgramName, ProcessNumber, Variable);
}

#define DEFINED OPEN; Block *b = block(c, BlockNumber); if (!b || !b->kind) return result(c, E_NOT_FOUND)

BOOL SyleRo_PRMBLK_Append(Ctx *c, int BlockNumber, const char *Variable)
{
	DEFINED;
	return append(c, b, Variable);
}

BOOL SyleRo_PRMBLK_Delete(Ctx *c, int BlockNumber)
{
	DEFINED;
	free(b->entries);
	memset(b, 0, sizeof *b);
	return result(c, E_OK);
}

BOOL SyleRo_PRMBLK_GetAxis(Ctx *c, int BlockNumber, int Axis, BOOL All, double *Variable)
{
	DEFINED;
	AXIS(Axis);
	for (int i = 0; i < b->count; i++) {
		const char *entry = b->entries[i];
		int index = atoi(entry);
		if (b->kind == AXIS_BLOCK) Variable[i] = *named(c, "%s AXIS(%d)", entry, a);
		else if (b->kind == SYSTEM_BLOCK) Variable[i] = *value(c, entry);
		else if (b->kind == PROGRAM_BLOCK) Variable[i] = *named(c, "%s %s PROC(%d)", entry, b->program, b->process);
		else {
			RANGE(index, 1, b->kind == VR_BLOCK ? VRS : TABLE);
			Variable[i] = b->kind == VR_BLOCK ? c->vr[index] : c->table[index];
		}
	}
	return result(c, E_OK);
}

BOOL SyleRo_PRMBLK_Get(Ctx *c, int BlockNumber, BOOL all, double *Variable) { return SyleRo_PRMBLK_GetAxis(c, BlockNumber, -1, all, Variable); }

/* Routines that act on the controller and keep no state here. */
BOOL SyleRo_MoveCirc(Ctx *c, double a, double b, double d, double e, short f, int g) { return echo(c, "MoveCirc(%g,%g,%g,%g,%d,%d)", a, b, d, e, f, g); }
BOOL SyleRo_AddAxis(Ctx *c, short a, int b) { return echo(c, "AddAxis(%d,%d)", a, b); }
BOOL SyleRo_Cambox(Ctx *c, short a, short b, double d, double e, short f, short g, double h, int i) { return echo(c, "Cambox(%d,%d,%g,%g,%d,%d,%g,%d)", a, b, d, e, f, g, h, i); }
BOOL SyleRo_Cam(Ctx *c, short a, short b, double d, double e, int f) { return echo(c, "Cam(%d,%d,%g,%g,%d)", a, b, d, e, f); }
BOOL SyleRo_Cancel(Ctx *c, short a, int b) { return echo(c, "Cancel(%d,%d)", a, b); }
BOOL SyleRo_Connect(Ctx *c, double a, short b, int d) { return echo(c, "Connect(%g,%d,%d)", a, b, d); }
BOOL SyleRo_Datum(Ctx *c, short a, int b) { return echo(c, "Datum(%d,%d)", a, b); }
BOOL SyleRo_Forward(Ctx *c, int a) { return echo(c, "Forward(%d)", a); }
BOOL SyleRo_MoveHelical(Ctx *c, double a, double b, double d, double e, short f, double g, short h) { return echo(c, "MoveHelical(%g,%g,%g,%g,%d,%g,%d)", a, b, d, e, f, g, h); }
BOOL SyleRo_MoveLink(Ctx *c, double a, double b, double d, double e, short f, short g, double h, short i) { return echo(c, "MoveLink(%g,%g,%g,%g,%d,%d,%g,%d)", a, b, d, e, f, g, h, i); }
BOOL SyleRo_MoveModify(Ctx *c, double a, short b) { return echo(c, "MoveModify(%g,%d)", a, b); }
BOOL SyleRo_RapidStop(Ctx *c) { return echo(c, "RapidStop()"); }
BOOL SyleRo_Reverse(Ctx *c, short a) { return echo(c, "Reverse(%d)", a); }
BOOL SyleRo_PswitchOff(Ctx *c, short a, short b) { return echo(c, "PswitchOff(%d,%d)", a, b); }
BOOL SyleRo_Pswitch(Ctx *c, short a, short b, int d, int e, int f, double g, double h) { return echo(c, "Pswitch(%d,%d,%d,%d,%d,%g,%g)", a, b, d, e, f, g, h); }
BOOL SyleRo_ReadPacket(Ctx *c, short a, short b, short d, short e) { return echo(c, "ReadPacket(%d,%d,%d,%d)", a, b, d, e); }
BOOL SyleRo_Regist1(Ctx *c, short a) { return echo(c, "Regist1(%d)", a); }
BOOL SyleRo_Regist2(Ctx *c, short a, double b) { return echo(c, "Regist2(%d,%g)", a, b); }
BOOL SyleRo_Setcom(Ctx *c, int a, short b, short d, short e, short f, int g) { return echo(c, "Setcom(%d,%d,%d,%d,%d,%d)", a, b, d, e, f, g); }
BOOL SyleRo_StepRatio(Ctx *c, int a, int b, short d) { return echo(c, "StepRatio(%d,%d,%d)", a, b, d); }
BOOL SyleRo_ConnPath(Ctx *c, double a, short b, short d) { return echo(c, "ConnPath(%g,%d,%d)", a, b, d); }
BOOL SyleRo_UserFrame(Ctx *c, short a, short b, double *d) { return echo(c, "UserFrame(%d,%d)", a, b); }
BOOL SyleRo_UserFrameB(Ctx *c, short a) { return echo(c, "UserFrameB(%d)", a); }
BOOL SyleRo_EncoderRatio(Ctx *c, int a, int b, short d) { return echo(c, "EncoderRatio(%d,%d,%d)", a, b, d); }
BOOL SyleRo_MoveSpherical(Ctx *c, double a, double b, double d, double e, double f, double g, short h, short i, short j, double k, double l, double m) { return echo(c, "MoveSpherical(%g,%g,%g,%g,%g,%g,%d,%d,%d,%g,%g,%g)", a, b, d, e, f, g, h, i, j, k, l, m); }
BOOL SyleRo_MoveSphericalSP(Ctx *c, double a, double b, double d, double e, double f, double g, short h, short i, short j, double k, double l, double m) { return echo(c, "MoveSphericalSP(%g,%g,%g,%g,%g,%g,%d,%d,%d,%g,%g,%g)", a, b, d, e, f, g, h, i, j, k, l, m); }
BOOL SyleRo_MoveCircSP(Ctx *c, double a, double b, double d, double e, short f, short g, short h, short i) { return echo(c, "MoveCircSP(%g,%g,%g,%g,%d,%d,%d,%d)", a, b, d, e, f, g, h, i); }
BOOL SyleRo_MoveHelicalSP(Ctx *c, double a, double b, double d, double e, short f, double g, short h, short i) { return echo(c, "MoveHelicalSP(%g,%g,%g,%g,%d,%g,%d,%d)", a, b, d, e, f, g, h, i); }
BOOL SyleRo_FrameGroup(Ctx *c, short a, short b, short d) { return echo(c, "FrameGroup(%d,%d,%d)", a, b, d); }
BOOL SyleRo_MoveContour(Ctx *c, short a, short b, short d, short e, short f, short g, short h, short i, short j) { return echo(c, "MoveContour(%d,%d,%d,%d,%d,%d,%d,%d,%d)", a, b, d, e, f, g, h, i, j); }
BOOL SyleRo_FrameTrans(Ctx *c, short a, short b, short d, double e, short f) { return echo(c, "FrameTrans(%d,%d,%d,%g,%d)", a, b, d, e, f); }
BOOL SyleRo_UserFrameTrans(Ctx *c, short a, short b, short d, short e, short f, short g, short h) { return echo(c, "UserFrameTrans(%d,%d,%d,%d,%d,%d,%d)", a, b, d, e, f, g, h); }
BOOL SyleRo_AddDac(Ctx *c, short a, short b) { return echo(c, "AddDac(%d,%d)", a, b); }
BOOL SyleRo_AxesDiff(Ctx *c, short a, short b, short d) { return echo(c, "AxesDiff(%d,%d,%d)", a, b, d); }
BOOL SyleRo_FlexLink(Ctx *c, double a, double b, double d, short e, short f, short g, short h, short i, short j, double k, short l) { return echo(c, "FlexLink(%g,%g,%g,%d,%d,%d,%d,%d,%d,%g,%d)", a, b, d, e, f, g, h, i, j, k, l); }
BOOL SyleRo_HwPswitch(Ctx *c, short a, short b, short d, int e, int f, short g) { return echo(c, "HwPswitch(%d,%d,%d,%d,%d,%d)", a, b, d, e, f, g); }
BOOL SyleRo_MoveRelSeq(Ctx *c, short a, short b, short d, short e, double f, short g, double h, short i) { return echo(c, "MoveRelSeq(%d,%d,%d,%d,%g,%d,%g,%d)", a, b, d, e, f, g, h, i); }
BOOL SyleRo_MoveAbsSeq(Ctx *c, short a, short b, short d, short e, double f, short g, double h, short i) { return echo(c, "MoveAbsSeq(%d,%d,%d,%d,%g,%d,%g,%d)", a, b, d, e, f, g, h, i); }
BOOL SyleRo_MoveAdd(Ctx *c, double a, short b) { return echo(c, "MoveAdd(%g,%d)", a, b); }
BOOL SyleRo_MovePick(Ctx *c, short a, double b, double d, double e, double f, double g, double h, double i, double j, double k, double l, double m, double n, short o) { return echo(c, "MovePick(%d,%g,%g,%g,%g,%g,%g,%g,%g,%g,%g,%g,%g,%d)", a, b, d, e, f, g, h, i, j, k, l, m, n, o); }
BOOL SyleRo_MoveDispense(Ctx *c, short a, short b, short d, short e, short f, short g, short h, short i, short j, short k) { return echo(c, "MoveDispense(%d,%d,%d,%d,%d,%d,%d,%d,%d,%d)", a, b, d, e, f, g, h, i, j, k); }
BOOL SyleRo_MoveTang(Ctx *c, double a, short b, short d) { return echo(c, "MoveTang(%g,%d,%d)", a, b, d); }
BOOL SyleRo_SphereCentre(Ctx *c, short a, short b, short d) { return echo(c, "SphereCentre(%d,%d,%d)", a, b, d); }
BOOL SyleRo_Sync(Ctx *c, short a, double b, double d, short e, double f, double g, double h, short i) { return echo(c, "Sync(%d,%g,%g,%d,%g,%g,%g,%d)", a, b, d, e, f, g, h, i); }
BOOL SyleRo_ToolOffset(Ctx *c, short a, double b, double d, double e) { return echo(c, "ToolOffset(%d,%g,%g,%g)", a, b, d, e); }
BOOL SyleRo_PWMControl(Ctx *c, short a, double b, short d, short e, short f, short g, short h) { return echo(c, "PWMControl(%d,%g,%d,%d,%d,%d,%d)", a, b, d, e, f, g, h); }
BOOL SyleRo_SetMotion(Ctx *c, short a, double b, double d, double e, double f) { return echo(c, "SetMotion(%d,%g,%g,%g,%g)", a, b, d, e, f); }
BOOL SyleRo_SetMotionSP(Ctx *c, short a, double b, double d, double e, double f, double g, double h, double i, double j) { return echo(c, "SetMotionSP(%d,%g,%g,%g,%g,%g,%g,%g,%g)", a, b, d, e, f, g, h, i, j); }
BOOL SyleRo_Backlash(Ctx *c, short a, short b, double d, double e, double f) { return echo(c, "Backlash(%d,%d,%g,%g,%g)", a, b, d, e, f); }
