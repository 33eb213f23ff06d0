using System.Collections.Generic;
using ProtoBuf;

namespace JackNiks.GameData
{
	/// <summary>
	/// The levels reached, the one being played and the one completed last.
	/// </summary>
	[ProtoContract]
	public class GameProgress
	{
		[ProtoMember(1)]
		public List<GameLevel> Levels = new List<GameLevel>();
		[ProtoMember(2)]
		public string CurrentLevelName;
		[ProtoMember(3)]
		public string PreviousLevelName;
		
		public GameLevel CurrentLevel
		{
			get { return GetLevel(CurrentLevelName); }
		}
		
		public GameLevel PreviousLevel
		{
			get { return GetLevel(PreviousLevelName); }
		}
		
		public bool LevelExist (string name)
		{
			return GetLevel(name) != null;
		}
		
		public GameLevel GetLevel (string name)
		{
			return Levels.Find(level => level.Name == name);
		}
		
		public void SetOrCreateCurrentLevel (string name)
		{
			if (!LevelExist(name))
				Levels.Add(new GameLevel { Name = name });
			CurrentLevelName = name;
		}
		
		/// <summary>
		/// Stores the current level as completed with its best score and stars, and as Hardcore when
		/// played hardcore; it becomes the previous level and nextLevel the current one.
		/// newLevelCompleted tells whether it had not been completed before.
		/// </summary>
		public void SetCurrentLevelCompleted (string nextLevel, out bool newLevelCompleted, int score, int stars, int difficulty, bool hardcore)
		{
			GameLevel level = CurrentLevel;
			newLevelCompleted = !level.Completed;
			level.Completed = true;
			if (score > level.Score)
				level.Score = score;
			if (stars > level.Stars)
				level.Stars = stars;
			if (hardcore)
				level.Hardcore = true;
			PreviousLevelName = level.Name;
			SetOrCreateCurrentLevel(nextLevel);
		}
	}
}
