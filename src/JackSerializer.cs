using System;
using System.IO;
using ProtoBuf.Meta;

/// <summary>
/// Writes and reads the saved game data with protobuf-net.
/// </summary>
public class JackSerializer
{
	public void Serialize (Stream dest, object obj)
	{
		RuntimeTypeModel.Default.Serialize(dest, obj);
	}
	
	public object Deserialize (Stream source, object value, Type type)
	{
		return RuntimeTypeModel.Default.Deserialize(source, value, type);
	}
}
