/*
 * Renders the page at the route /M022_ConObsBbSSonExpulseFin, which the yes answer on M021 links
 * to, as a Blazor render tree written in C#. Its texts are read from the resource manager only
 * when rendering asks for them. The content zone holds a note, the intervention heading, a
 * numbered list starting at 11, two notes and the ABC modal. It has no navigation control of its
 * own.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using LocalizationResourceManager.Maui;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Secourisme.Components.Composants;
using Secourisme.Components.Layout;
using Secourisme.Data;
using Secourisme.Resources.Languages;
using LocalizedString = LocalizationResourceManager.Maui.LocalizedString;

namespace Secourisme.Components.Pages.Medical.Conscient.Obstruction;

[Route("/M022_ConObsBbSSonExpulseFin")]
public class M022_ConObsBbSSonExpulseFin : ComponentBase
{
    [Inject]
    private IStringLocalizer<Recherche> _rechercheLocalizer { get; set; } = null!;
    
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;
    
    [Inject]
    private Data.DBContext _context { get; set; } = null!;

    [Inject]
    private NavigationManager _navigationManager { get; set; } = null!;


    #region résolution infos sources

    [Inject]
    private ILocalizationResourceManager _resourceManager { get; set; } = null!;

    public LocalizedString M022_titre { get; }
    public LocalizedString M022_precision { get; }
    public LocalizedString M022_soustitre { get;}
    public LocalizedString M022_zoneblanc { get;}

    /// <summary>
    /// Lookups are deferred inside lambdas because _resourceManager is injected only after this
    /// constructor returns. A null result renders as an empty string.
    /// </summary>
    public M022_ConObsBbSSonExpulseFin()
    {
        M022_titre = new LocalizedString(() => _resourceManager[$"M022_ConObsBbSSonExpulseFin-titre"] ?? "");
        M022_precision = new LocalizedString(() => _resourceManager[$"M022_ConObsBbSSonExpulseFin-precision"] ?? "");
        M022_soustitre = new LocalizedString(() => _resourceManager[$"Commun-intervention"] ?? "");
        M022_zoneblanc = new LocalizedString(() => _resourceManager[$"M022_ConObsBbSSonExpulseFin-zoneblanc-contenu"] ?? "");
    }
    #endregion

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TitrePage>(0);
        builder.AddComponentParameter(1, "nomPage", "M022_ConObsBbSSonExpulseFin // b41");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(titre =>
            titre.AddContent(3, new MarkupString(M022_titre.Localized))));
        builder.CloseComponent();
        builder.AddMarkupContent(4, "\r\n\r\n");
        builder.OpenComponent<ZoneContenu>(5);
        // RenderContenu continues the sequence numbers from 7; each must remain a constant literal
        // for its call so renders diff correctly.
        builder.AddAttribute(6, "ChildContent", new RenderFragment(RenderContenu));
        builder.CloseComponent();
    }

    private void RenderContenu(RenderTreeBuilder contenu)
    {
        contenu.OpenComponent<Precision>(7);
        contenu.AddComponentParameter(8, "Type", Precision.TypePrecision.Crochet);
        contenu.AddComponentParameter(9, "Texte", M022_precision.Localized);
        contenu.CloseComponent();
        contenu.AddMarkupContent(10, "\r\n\r\n    ");

        contenu.OpenElement(11, "h2");
        contenu.AddAttribute(12, "class", "app-fs-4");
        contenu.AddContent(13, new MarkupString(M022_soustitre.Localized));
        contenu.CloseElement();
        contenu.AddMarkupContent(14, "\r\n\r\n    ");

        contenu.OpenComponent<ZoneFondBlanc>(15);
        contenu.AddAttribute(16, "ChildContent", new RenderFragment(zone =>
        {
            zone.OpenElement(17, "ol");
            // start="11" numbers the first list item 11, where M020 and M021 start their lists at
            // 6.
            zone.AddAttribute(18, "start", "11");
            zone.AddContent(19, new MarkupString(M022_zoneblanc.Localized));
            zone.CloseElement();
        }));
        contenu.CloseComponent();
        contenu.AddMarkupContent(20, "\r\n\r\n    ");

        // After the list, only the Oeil and ServicesPrehospitaliers notes follow, each given a
        // type and no text, so the page offers no link onward.
        contenu.OpenComponent<Precision>(21);
        contenu.AddComponentParameter(22, "Type", Precision.TypePrecision.Oeil);
        contenu.CloseComponent();
        contenu.AddMarkupContent(23, "\r\n    ");
        contenu.OpenComponent<Precision>(24);
        contenu.AddComponentParameter(25, "Type", Precision.TypePrecision.ServicesPrehospitaliers);
        contenu.CloseComponent();
        contenu.AddMarkupContent(26, "\r\n\r\n\r\n    ");

        // The ABC modal closes the content zone, as on the other two pages.
        contenu.OpenComponent<Modale>(27);
        contenu.AddComponentParameter(28, "Type", Modale.TypeModale.ABC);
        contenu.CloseComponent();
    }
}
