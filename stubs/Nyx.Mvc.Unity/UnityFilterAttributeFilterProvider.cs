// Part of the stand-in for Nyx.Mvc.Unity: fills the [Dependency] properties of filter attributes.
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Unity;

namespace Nyx.Mvc.Unity
{
    public class UnityFilterAttributeFilterProvider : FilterAttributeFilterProvider
    {
        public UnityFilterAttributeFilterProvider(IUnityContainer container)
        {
            this.container = container;
        }

        public override IEnumerable<Filter> GetFilters(ControllerContext controllerContext, ActionDescriptor actionDescriptor)
        {
            var filters = base.GetFilters(controllerContext, actionDescriptor).ToList();
            foreach (var filter in filters)
            {
                container.BuildUp(filter.Instance.GetType(), filter.Instance);
            }
            return filters;
        }

        private readonly IUnityContainer container;
    }
}
