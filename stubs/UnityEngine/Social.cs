// Stand-in for UnityEngine.Social (game-center sign-in): the local user is never signed in.
using System;

namespace UnityEngine
{
    public static partial class Social
    {
        public static LocalUser localUser { get; } = new LocalUser();

        public class LocalUser
        {
            public void Authenticate(Action<bool> callback) => callback?.Invoke(false);
        }
    }
}
