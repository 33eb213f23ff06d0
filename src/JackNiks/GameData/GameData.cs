using ProtoBuf;

namespace JackNiks.GameData
{
	/// <summary>
	/// Everything the save file keeps: upgrades, options, level progress and statistics.
	/// </summary>
	[ProtoContract]
	public class GameData
	{
		[ProtoMember(1, IsRequired = true)]
		public PlayerBonus Bonus = new PlayerBonus();
		[ProtoMember(2, IsRequired = true)]
		public GameOptions Options = new GameOptions();
		[ProtoMember(3, IsRequired = true)]
		public GameProgress Progress = new GameProgress();
		[ProtoMember(4, IsRequired = true)]
		public GameStatistics Statistics = new GameStatistics();
		
		/// <summary>
		/// Reset player progress and upgrades; options and statistics stay.
		/// </summary>
		public void Reset ()
		{
			Bonus = new PlayerBonus();
			Progress = new GameProgress();
		}
	}
}
