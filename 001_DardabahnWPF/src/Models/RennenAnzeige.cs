/*
 * Flat race record that adds Rundenzeit, TeamId and VeranstaltungsId to the Rennen columns. It has
 * no navigation properties. Nothing here computes Rundenzeit, so whoever builds an instance must
 * pass it in.
 */
namespace Dardabahn_WPF.Models;

public partial class RennenAnzeige
{
    public RennenAnzeige() {
        
    }

    public RennenAnzeige(int rennenid, float? startzeit, float? endzeit, float? rundenzeit, string szenarien, int? teilnahmeid, int? teamid, int? veranstaltungsid)
    {
      RennenId = rennenid;
      Startzeit = startzeit;
      Endzeit = endzeit;
      Rundenzeit = rundenzeit;
      Szenarien = szenarien;
      TeilnahmeId = teilnahmeid;
      TeamId = teamid;
      VeranstaltungsId = veranstaltungsid;
    }

    public int RennenId { get; set; }

    public float? Startzeit { get; set; }

    public float? Endzeit { get; set; }

    public float? Rundenzeit { get; set; }

    public string Szenarien { get; set; }

    public int? TeilnahmeId { get; set; }

    public int? TeamId { get; set; }

    public int? VeranstaltungsId { get; set; }
}
