using UnityEngine;

namespace UnityCommon {
    /// <summary>
    /// A component that exists once: Instance makes it on its own GameObject on first use.
    /// </summary>
    public class Service<T> : MonoBehaviour where T : Service<T> {
        private static T _instance;

        public static T Instance
        {
            get {
                if (_instance == null) {
                    _instance = new GameObject().AddComponent<T>();
                }
                return _instance;
            }
        }
    }
}
