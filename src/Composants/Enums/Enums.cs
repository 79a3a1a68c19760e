namespace Secourisme.Components.Composants.Enums;

/// <summary>
/// Internal to this assembly; members are lowercase as written.
/// </summary>
enum EnumPages
{
    apropos,
    accueil,
    recherche
}

/// <summary>
/// Keys for first-aid topic pages; the TrIncResp_ and MedIncResp_ members are separate topics from
/// the plain ones and do not share names with them.
/// </summary>
public enum TypeAppSec
{
    // YEUX
    Yeux,
    // BRULURES
    Brulures,
    // ENGELURES
    Engelures,
    // ÉTAT DE CHOC
    EtatChoc,
    // HEMORRAGIES
    Hemorragie,
    // TETE ET COLONNE
    TeteColonne,
    // EXTREMITES
    Extremites,
    // ALTERATION DE L'ETAT DE CONSCIENCE, AVC
    AltEtatAVC,
    // CONVULSIONS
    Convuls,
    // DIFFICULTES RESPIRATOIRES
    DiffResp,
    // DOULEUR THORACIQUE
    DoulThor,
    // HYPOTHERMIE
    Hypotherm,
    // INTOXICATION
    Intox,
    // PROBLEMES DE COMPORTEMENT
    ProbComport,
    // PROBLEMES DIABETIQUES
    ProbDiabete,
    // PROBLEMES DE CHALEUR
    ProbChaleur,
    // REACTION ALLERGIQUES
    ReactAllerg,
    
    // TRAUMATISMES INCAPACITANTS
    // BRULURES
    TrIncResp_Brulures,
    // ENGELURES ET HYPOTHERMIE
    TrIncResp_EngeluresHypo,
    // ETAT DE CHOC
    TrIncResp_EtatChoc,
    // HEMORRAGIE EXTERNE
    TrIncResp_Hemorragie,
    // TETE ET COLONNE
    TrIncResp_TeteColonne,
    // EXTREMITES TRAUMATISEES
    TrIncResp_Extremites,
    
    // MALAISES INCAPACITANTS
    // CONVULSIONS
    MedIncResp_Convulsions,
    // HYPOTHERMIE
    MedIncResp_Hypothermie,
    // INTOXICATION
    MedIncResp_Intoxication,
    // PROBLEMES DE CHALEUR
    MedIncResp_ProbChaleur,
    // REACTION ALLERGIQUE
    MedIncResp_ReactionAllergique
}
