using System;
using ProtoBuf;

namespace JackNiks.GameData
{
	/// <summary>
	/// The garage upgrades and the upgrade points earned.
	/// </summary>
	[ProtoContract]
	public class PlayerBonus
	{
		[ProtoMember(1)]
		public int Running;
		[ProtoMember(2)]
		public int Rolling;
		[ProtoMember(3)]
		public int Jumping;
		[ProtoMember(4)]
		public int Bullet;
		[ProtoMember(5)]
		public int Quickness;
		[ProtoMember(6)]
		public int Points;
		
		/// <summary>
		/// Adds points, never past max.
		/// </summary>
		public void IncreasePoints (int points, int max)
		{
			Points = Math.Min(Points + points, max);
		}
	}
}
