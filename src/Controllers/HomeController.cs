/*
 * Serves the default route's landing page by returning the Index view.
 */
using System.Web.Mvc;

namespace TelerikTestUnityDependencies.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
