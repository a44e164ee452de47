using UnityEngine.SceneManagement;

namespace Managers.SceneManagement
{
    public static class SceneLoaderService
    {
        /// <summary>
        /// Has the engine load the scene of that group.
        /// </summary>
        public static void LoadSceneGroupAsync(string group)
        {
            SceneManager.LoadSceneAsync(group);
        }
    }
}
