/*
 * Opens two external pages through Application.OpenURL: the store's list of the developer's apps
 * and the community group. One instance is created on first use.
 */
using UnityEngine;

namespace Menu
{
    /// <summary>
    /// Ссылки на страницу разработчика и группу ВКонтакте
    /// </summary>
    public class SocialController
    {
        private static SocialController _instance;

        public static SocialController GetInstance()
        {
            if (_instance == null)
                _instance = new SocialController();
            return _instance;
        }

        public void GoToAppAccount()
        {
            // On Android the market scheme opens the store app.
            Application.OpenURL("market://search?q=pub:Selrarel");
        }

        public void GoToVkGroup()
        {
            Application.OpenURL("https://vk.com/selrarel");
        }
    }
}
