using System.Collections.Generic;
using ProtoBuf;

namespace JackNiks.GameData
{
	/// <summary>
	/// Named counters: lasting ones, saved, and temporary ones for the level being played. A name
	/// never counted reads 0.
	/// </summary>
	[ProtoContract]
	public class GameStatistics
	{
		[ProtoMember(1)]
		public Dictionary<string, int> Stats = new Dictionary<string, int>();
		/// <summary>
		/// Has no ProtoMember, so temporary counters are never written to the save file.
		/// </summary>
		public Dictionary<string, int> TempStats = new Dictionary<string, int>();
		
		public int GetStat (string name)
		{
			return Read(Stats, name);
		}
		
		public void SetStat (string name, int value)
		{
			Stats[name] = value;
		}
		
		public void IncreaseStat (string name, int value)
		{
			// An unknown name starts from 0: IncreaseStat("Deaths", 1) on a new save gives 1.
			Stats[name] = GetStat(name) + value;
		}
		
		public int GetTempStat (string name)
		{
			return Read(TempStats, name);
		}
		
		public void IncreaseTempStat (string name, int value)
		{
			TempStats[name] = GetTempStat(name) + value;
		}
		
		public void InitializeBaseStats ()
		{
			// Removes every lasting counter.
			Stats.Clear();
		}
		
		public void InitializeTempStats ()
		{
			ResetTempStats();
		}
		
		public void ResetTempStats ()
		{
			TempStats.Clear();
		}
		
		static int Read (Dictionary<string, int> counters, string name)
		{
			int value;
			return counters.TryGetValue(name, out value) ? value : 0;
		}
	}
}
