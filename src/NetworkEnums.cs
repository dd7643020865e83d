/*
 * Declares enumerations and one static class of byte constants, with no logic or state, so callers
 * only store, compare or combine these values. Explicit numbering fixes each value regardless of
 * the order members are listed in.
 */
using System;

public enum AuthModeOption
{
	Auth = 0,
	AuthOnce = 1,
	AuthOnceWss = 2
}

/// <summary>
/// Values are explicit, not positional: none is 4, yet it is listed after the region at 10.
/// </summary>
public enum CloudRegionCode
{
	eu = 0,
	us = 1,
	asia = 2,
	jp = 3,
	au = 5,
	usw = 6,
	sa = 7,
	cae = 8,
	kr = 9,
	@in = 10,
	none = 4
}

/// <summary>
/// Each region is its own power of two, so regions combine by OR, for example eu | jp = 1 + 8 = 9.
/// </summary>
[Flags]
public enum CloudRegionFlag
{
	eu = 1,
	us = 2,
	asia = 4,
	jp = 8,
	au = 16,
	usw = 32,
	sa = 64,
	cae = 128,
	kr = 256,
	@in = 512
}

public enum ConnectionState
{
	Disconnected = 0,
	Connecting = 1,
	Connected = 2,
	Disconnecting = 3,
	InitializingApplication = 4
}

/// <summary>
/// Byte-backed, so values span 0 to 255, and None takes 255.
/// </summary>
public enum CustomAuthenticationType : byte
{
	Custom = 0,
	Steam = 1,
	Facebook = 2,
	Oculus = 3,
	PlayStation = 4,
	Xbox = 5,
	None = 255
}

public enum DisconnectCause
{
	DisconnectByServerUserLimit = 1042,
	ExceptionOnConnect = 1023,
	DisconnectByServerTimeout = 1041,
	DisconnectByServerLogic = 1043,
	Exception = 1026,
	InvalidAuthentication = 32767,
	MaxCcuReached = 32757,
	InvalidRegion = 32756,
	SecurityExceptionOnConnect = 1022,
	DisconnectByClientTimeout = 1040,
	InternalReceiveException = 1039,
	AuthenticationTicketExpired = 32753
}

public static class EncryptionDataParameters
{
	public const byte Mode = 0;
	public const byte Secret1 = 1;
	public const byte Secret2 = 2;
}

public enum EncryptionMode
{
	PayloadEncryption = 0,
	DatagramEncryption = 10
}

/// <summary>
/// Members marked Obsolete still compile but raise a compiler warning wherever they are used.
/// </summary>
public enum EventCaching : byte
{
	DoNotCache = 0,
	[Obsolete]
	MergeCache = 1,
	[Obsolete]
	ReplaceCache = 2,
	[Obsolete]
	RemoveCache = 3,
	AddToRoomCache = 4,
	AddToRoomCacheGlobal = 5,
	RemoveFromRoomCache = 6,
	RemoveFromRoomCacheForActorsLeft = 7,
	SliceIncreaseIndex = 10,
	SliceSetIndex = 11,
	SlicePurgeIndex = 12,
	SlicePurgeUpToIndex = 13
}
