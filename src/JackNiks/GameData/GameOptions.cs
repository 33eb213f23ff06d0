using ProtoBuf;

namespace JackNiks.GameData
{
	/// <summary>
	/// The options menu's settings.
	/// </summary>
	[ProtoContract]
	public class GameOptions
	{
		[ProtoMember(1)]
		public int GraphicQuality;
		[ProtoMember(2)]
		public int FPS;
		[ProtoMember(3)]
		public bool AudioEnabled;
		/// <summary>
		/// Difficulty 2 is hard mode.
		/// </summary>
		[ProtoMember(4)]
		public int Difficulty;
		[ProtoMember(5)]
		public bool RandomizeTraps;
		/// <summary>
		/// Read by ButtonColor at start as its GUI mode.
		/// </summary>
		[ProtoMember(6)]
		public int OpacityGUI;
	}
}
