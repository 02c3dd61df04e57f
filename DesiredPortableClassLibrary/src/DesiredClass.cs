/*
 * Keeps a name in the ASP.NET session while a request with a session is active, and in a private
 * field otherwise, then builds a greeting from it. The getter and setter each recheck this, so a
 * name set outside a request is not seen inside one.
 */
using System.Web;

namespace DesiredPortableClassLibrary
{
    public class DesiredClass
    {
        private string _name;

        public DesiredClass()
        {
        }

        public static bool IsWeb()
        {
            return HttpContext.Current != null && HttpRuntime.AppDomainAppId != null;
        }

        public virtual string Name
        {
            get
            {
                if (IsWeb() && HttpContext.Current.Session != null)
                {
                    object stored = HttpContext.Current.Session["Name"];
                    // A missing session entry gives null instead of throwing.
                    return stored == null ? null : stored.ToString();
                }
                return _name;
            }
            set
            {
                if (IsWeb() && HttpContext.Current.Session != null)
                {
                    HttpContext.Current.Session.Add("Name", value);
                }
                else
                {
                    _name = value;
                }
            }
        }

        public virtual string GetHello()
        {
            // A null name concatenates as empty, giving "Hello world, !".
            return "Hello world, " + Name + "!";
        }
    }
}
