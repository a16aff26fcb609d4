/*
 * Returns the default MVC view for the Index action.
 */
using System.Web.Mvc;

namespace DLMSWebAPI.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
