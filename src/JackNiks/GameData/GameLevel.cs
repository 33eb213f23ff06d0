using ProtoBuf;

namespace JackNiks.GameData
{
	/// <summary>
	/// A level the player has reached, with its best score and stars.
	/// </summary>
	[ProtoContract]
	public class GameLevel
	{
		[ProtoMember(1)]
		public string Name;
		[ProtoMember(2)]
		public int Score;
		[ProtoMember(3)]
		public int Stars;
		[ProtoMember(4)]
		public bool Hardcore;
		[ProtoMember(5)]
		public bool Completed;
	}
}
