/*
 * Page at /testprotocoles whose whole output is one static h3 heading, with no localized text and
 * an empty constructor.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using static Secourisme.Components.Composants.Lettre;
using LocalizationResourceManager.Maui;

namespace Secourisme.Components.Pages.Protocole
{
    [Route("/testprotocoles")]
    public class TestProtocoles : ComponentBase
    {
        [Inject] private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Inject] private DBContext _context { get; set; }
        [Inject] private ILocalizationResourceManager _resourceManager { get; set; }
        [Inject] private NavigationManager _navigationManager { get; set; }

        public TestProtocoles()
        {
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Emitted as a single static markup block at sequence 0, so the heading is never
            // localized and is identical on every render.
            builder.AddMarkupContent(0, "<h3>TestProtocoles</h3>");
        }
    }
}
