/*
 * Renders the controller's default Index view for an ordinary MVC page request.
 */
using System.Web.Mvc;

namespace DLMSWebAPI.Controllers
{
    public class DirectUploadController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
