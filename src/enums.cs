/*
 * Declares the public enumerations for axis parameters, system parameters, port types, port
 * identifiers and callback event kinds. Warning 1591 is off around them, so their public members
 * can go without XML doc comments and raise no missing-comment warnings. AxisParameter and
 * SystemParameter give each member an explicit value with no gaps. NativeEventCallbackType leaves
 * numbering to the compiler. PortType and PortId are backed by short instead of int.
 */
#pragma warning disable 1591

namespace BellaDex.CalvaNix
{

	/// <summary>
	/// All available Axis parameters
	/// </summary>
	public enum AxisParameter
	{
		/// <summary>
		/// Each value is written out and they run from 0 to 199 without gaps, so the enum has 200
		/// members and a member's value matches its place in the list; a new member given a number
		/// already in use would silently alias that member.
		/// </summary>
		ACCEL=0,
		ADDAX_AXIS=1,
		AFF_GAIN=2,
		ATYPE=3,
		AXIS_ADDRESS=4,
		AXIS_ENABLE_OVERRIDE=5,
		AXIS_DISPLAY=6,
		AXIS_DPOS=7,
		AXIS_ENABLE=8,
		AXIS_ERROR_COUNT=9,
		AXIS_FS_LIMIT=10,
		AXIS_MODE=11,
		AXIS_RS_LIMIT=12,
		AXIS_UNITS=13,
		AXIS_Z_OUTPUT=14,
		AXISSTATUS=15,
		BACKLASH_DIST=16,
		CHANGE_DIR_LAST=17,
		CLOSE_WIN=18,
		CLUTCH_RATE=19,
		CORNER_MODE=20,
		CORNER_STATE=21,
		CREEP=22,
		D_GAIN=23,
		D_ZONE_MAX=24,
		D_ZONE_MIN=25,
		DAC=26,
		DAC_OUT=27,
		DAC_SCALE=28,
		DATUM_IN=29,
		DECEL=30,
		DECEL_ANGLE=31,
		DEMAND_EDGES=32,
		DEMAND_SPEED=33,
		DPOS=34,
		DRIVE_CONTROL=35,
		DRIVE_CONTROLWORD=36,
		DRIVE_CURRENT=37,
		DRIVE_CW_MODE=38,
		DRIVE_ENABLE=39,
		DRIVE_FE=40,
		DRIVE_FE_LIMIT=41,
		DRIVE_INDEX=42,
		DRIVE_INPUTS=43,
		DRIVE_MODE=44,
		DRIVE_MONITOR=45,
		DRIVE_NEG_TORQUE=46,
		DRIVE_PARAMETER=47,
		DRIVE_POS_TORQUE=48,
		DRIVE_PROFILE=49,
		DRIVE_SET_VAL=50,
		DRIVE_STATUS=51,
		DRIVE_TORQUE=52,
		DRIVE_TYPE=53,
		DRIVE_VALUE=54,
		DRIVE_VELOCITY=55,
		ENCODER=56,
		ENCODER_BITS=57,
		ENCODER_CONTROL=58,
		ENCODER_FILTER=59,
		ENCODER_ID=60,
		ENCODER_STATUS=61,
		ENCODER_TURNS=62,
		END_DIR_LAST=63,
		ENDMOVE=64,
		ENDMOVE_BUFFER=65,
		ENDMOVE_SPEED=66,
		ERRORMASK=67,
		FAST_JOG=68,
		FASTDEC=69,
		FE=70,
		FE_LATCH=71,
		FE_LIMIT=72,
		FE_LIMIT_MODE=73,
		FE_RANGE=74,
		FEED_OVERRIDE=75,
		FHOLD_IN=76,
		FHSPEED=77,
		FORCE_ACCEL=78,
		FORCE_DWELL=79,
		FORCE_JERK=80,
		FORCE_RAMP=81,
		FORCE_SPEED=82,
		FRAME=83,
		FRAME_REP_DIST=84,
		FRAME_SCALE=85,
		FS_LIMIT=86,
		FULL_SP_RADIUS=87,
		FWD_IN=88,
		FWD_JOG=89,
		FWD_START=90,
		I_GAIN=91,
		IDLE=92,
		IN_POS=93,
		IN_POS_DIST=94,
		IN_POS_SPEED=95,
		INTERP_FACTOR=96,
		INVERT_STEP=97,
		JERK=98,
		JOGSPEED=99,
		LINK_AXIS=100,
		LOADED=101,
		LOOKAHEAD_FACTOR=102,
		MARK=103,
		MARKB=104,
		MERGE=105,
		MOVE_COUNT=106,
		MOVE_PA=107,
		MOVE_PA_CONT=108,
		MOVE_PA_IDLE=109,
		MOVE_PB=110,
		MOVE_PB_CONT=111,
		MOVE_PB_IDLE=112,
		MOVELINK_MODIFY=113,
		MOVES_BUFFERED=114,
		MPOS=115,
		MPOS_DELAY=116,
		MPOS_PRE_COMP=117,
		MSPEED=118,
		MSPEED_FILTER=119,
		MSPEEDF=120,
		MTYPE=121,
		NEG_OFFSET=122,
		NTYPE=123,
		OFFPOS=124,
		OPEN_WIN=125,
		OUTLIMIT=126,
		OV_GAIN=127,
		P_GAIN=128,
		PLM_OFFSET=129,
		POS_DELAY=130,
		POS_OFFSET=131,
		POSI_SEQ_DELAY=132,
		POSI_SEQ_MODE=133,
		PP_STEP=134,
		PS_ENCODER=135,
		PWM_CYCLE=136,
		PWM_MARK=137,
		R_MARK=138,
		R_REGISTSPEED=139,
		R_REGPOS=140,
		RAISE_ANGLE=141,
		REG_INPUTS=142,
		REG_POS=143,
		REG_POSB=144,
		REGIST_CONTROL=145,
		REGIST_DELAY=146,
		REGIST_SPEED=147,
		REGIST_SPEEDB=148,
		REMAIN=149,
		REP_DIST=150,
		REP_OPTION=151,
		REV_IN=152,
		REV_JOG=153,
		REV_START=154,
		ROBOTSTATUS=155,
		RS_LIMIT=156,
		S_REF=157,
		S_REF_OUT=158,
		SERVO=159,
		SLOT_NUMBER=160,
		SPEED=161,
		SRAMP=162,
		START_DIR_LAST=163,
		STARTMOVE_SPEED=164,
		STOP_ANGLE=165,
		SYNC_CONTROL=166,
		SYNC_DWELL=167,
		SYNC_FLIGHT=168,
		SYNC_PAUSE=169,
		SYNC_TIMER=170,
		SYNC_TO_GTA=171,
		SYNC_TO_OBJECT_FRAME=172,
		SYNC_WITHDRAW=173,
		T_REF=174,
		T_REF_OUT=175,
		TABLE_POINTER=176,
		TANG_DIRECTION=177,
		TCP_CALIBRATE=178,
		TCP_DPOS=179,
		TCP_FS_LIMIT=180,
		TCP_RS_LIMIT=181,
		TCP_UNITS=182,
		UNITS=183,
		VECTOR_BUFFERED=184,
		VERIFY=185,
		VFF_GAIN=186,
		VP_ACCEL=187,
		VP_JERK=188,
		VP_MODE=189,
		VP_POSITION=190,
		VP_SPEED=191,
		WORLD_ACCEL=192,
		WORLD_DECEL=193,
		WORLD_DPOS=194,
		WORLD_FS_LIMIT=195,
		WORLD_JOGSPEED=196,
		WORLD_RS_LIMIT=197,
		WORLD_SPEED=198,
		/// <summary>
		/// The trailing comma after the last member is legal C# and lets a member be appended below
		/// it without editing this line.
		/// </summary>
		WORLD_UNITS=199,
	}


	/// <summary>
	/// Type of port to communicate with controller
	/// </summary>
	public enum PortType : short
	{
		/// <summary>
		/// The underlying type is short, so this value casts to a 16-bit integer; 2 is the only
		/// port type declared.
		/// </summary>
		Ethernet = 2
	}

	/// <summary>
	/// Port identifier
	/// </summary>
	public enum PortId : short
	{
		/// <summary>
		/// Any uses -1, which is only representable because the base type is the signed short;
		/// casting it to ushort would give 65535.
		/// </summary>
		Any = -1,
		/// <summary>
		/// Default port for communication with the controller.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Both identifiers below fit within the short range, whose upper bound is 32767, so 3240
		/// is well inside it.
		/// </summary>
		EthernetMPE = 23,
		EthernetREMOTE = 3240
	}

	/// <summary>
	/// Type of callback function call.
	/// </summary>
	public enum NativeEventCallbackType
	{
		/// <summary>
		/// No member here has an explicit value, so the compiler numbers them from 0: WRITE_FAIL is
		/// 0, READ_FAIL is 1, and so on down the list.
		/// </summary>
		WRITE_FAIL,
		READ_FAIL,
		MESSAGE,
		RECEIVE,
		BUFFER_OVERRUN,
		PROGRESS_CREATE,
		PROGRESS_DESTROY,
		PROGRESS_SET_POS,
		/// <summary>
		/// As the ninth member, GET_CONTROLLER_KEY is 8; reordering or inserting members above it
		/// shifts the integer of every later member.
		/// </summary>
		GET_CONTROLLER_KEY
	}

	/// <summary>
	/// All available System parameters
	/// </summary>
	public enum SystemParameter
	{
		/// <summary>
		/// As in AxisParameter, values are written out and contiguous, here from 0 to 72 for 73
		/// members.
		/// </summary>
		ADDRESS=0,
		AUTO_ETHERCAT=1,
		BATTERY_LOW=2,
		CONTROL=3,
		COORDINATOR_DATA=4,
		CPU_EXCEPTIONS=5,
		DISPLAY=6,
		EPROM_STATUS=7,
		ERROR_AXIS=8,
		FLASH_STATUS=9,
		FPU_EXCEPTIONS=10,
		FREE=11,
		FUNCTION_LIST=12,
		GTAMAP=13,
		HLS_NODE=14,
		HMI_CONNECTIONS=15,
		HMI_PROC=16,
		IP_ADDRESS=17,
		IP_GATEWAY=18,
		IP_MAC=19,
		IP_MEMORY_CONFIG=20,
		IP_NETMASK=21,
		IP_PROTOCOL_CONFIG=22,
		IP_PROTOCOL_CTRL=23,
		IP_TCP_TIMEOUT=24,
		IP_TCP_TX_THRESHOLD=25,
		IP_TCP_TX_TIMEOUT=26,
		IS_FILE=27,
		IS_OPEN=28,
		JOG_OPERATION=29,
		LAST_AXIS=30,
		LIMIT_BUFFERED=31,
		MODBUS_TX_DELAY=32,
		MOTION_ERROR=33,
		MPE_MODE=34,
		NOP=35,
		PCMCAT_PROC=36,
		PLC_CONFIG=37,
		PLC_ERROR=38,
		PLC_OVERFLOW=39,
		PLC_RUN=40,
		PLOT_CALC=41,
		POWER_UP=42,
		PROCNUMBER=43,
		PROG_TYPE=44,
		REMOTE_PROC=45,
		ROBOT_DPOS=46,
		ROBOT_FE=47,
		ROBOT_FE_LATCH=48,
		ROBOT_FE_RANGE=49,
		ROBOT_FS_LIMIT=50,
		ROBOT_RS_LIMIT=51,
		ROBOT_SP_MODE=52,
		ROBOT_UNITS=53,
		SCHEDULE_TYPE=54,
		SCOPE_CYCLE_COUNT=55,
		SCOPE_DELAY=56,
		SCOPE_POS=57,
		SCOPE_TRIGGER_POS=58,
		SD_READGTA=59,
		SD_WRITEGTA=60,
		SERIAL_NUMBER=61,
		SERVO_OFFSET=62,
		SERVO_PERIOD=63,
		SYSTEM_ERROR=64,
		SYSTEM_ERROR_MASK=65,
		SYSTEM_LOAD=66,
		SYSTEM_LOAD_MAX=67,
		TEXT_FILE_LOADER_PROC=68,
		TSIZE=69,
		UNIT_ERROR=70,
		VERSION=71,
		/// <summary>
		/// WDOG is 72, the highest SystemParameter value; the restore directive after the namespace
		/// turns warning 1591 back on for any code that follows in the compilation.
		/// </summary>
		WDOG=72,
	}
}

#pragma warning restore 1591
