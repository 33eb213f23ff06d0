// Stand-in for the Unity engine's Social API: the local player, signed in once asked.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }
}
