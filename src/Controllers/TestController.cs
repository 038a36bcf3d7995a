/*
 * Two controllers serve a tabbed test page. TestController is guarded by NewAuthorization and
 * shows its view only when the injected availability set is non-empty and fully available;
 * otherwise it returns a plain-text message. TestAuthorizeController returns the same pages as a
 * view and partial views, without that guard.
 */
using System.Web.Mvc;
using TelerikTestUnityDependencies.Myths;

namespace TelerikTestUnityDependencies.Controllers
{
    [NewAuthorization]
    public class TestController : Controller
    {
        public TestController(ITestAllAvailability availability)
        {
            this.availability = availability;
        }

        public ActionResult Index()
        {
            // Both checks are needed because All() over an empty list is true, so Count > 0 stops
            // an empty registration from passing.
            if (availability.AllAvailable && availability.Count > 0)
            {
                return View();
            }
            return new ContentResult
            {
                Content = "Dependencies are not set right"
            };
        }
        public ContentResult Part1()
        {
            return new ContentResult {Content = "This should appear in tab 1"};
        }
        public ContentResult Part2()
        {
            return new ContentResult { Content = "This should appear in tab 2" };
        }
        private readonly ITestAllAvailability availability;
    }

    public class TestAuthorizeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
        public PartialViewResult Part1()
        {
            return PartialView();
        }
        public PartialViewResult Part2()
        {
            return PartialView();
        }
        private readonly ITestAllAvailability availability;
    }
}
