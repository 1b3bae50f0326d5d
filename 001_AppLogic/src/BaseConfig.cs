/*
 * Abstract config contract: exposes a type and a name, and loads itself from a protobuf message.
 */
using ProtoBuf;
using System;

public abstract class BaseConfig
{
	public abstract Type type
	{
		get;
	}

	public abstract string name
	{
		get;
	}

	public abstract void Load(IExtensible data);
}
