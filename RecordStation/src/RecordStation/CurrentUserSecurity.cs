using System.Security.Authentication;
using System.Security.Principal;
using System.Windows.Forms;

namespace RecordStation
{
    /// <summary>
    /// Класс для получения данных о текущем пользователе
    /// </summary>
    public class CurrentUserSecurity
    {
        /// <summary>
        /// Переменная хранения данных
        /// о пользователе
        /// </summary>
        WindowsIdentity _user;
        /// <summary>
        /// Переменная проверки принадлежности к группе
        /// </summary>
        WindowsPrincipal _principal;
    }
}
