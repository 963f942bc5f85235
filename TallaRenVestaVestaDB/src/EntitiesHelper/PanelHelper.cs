/*
 * Holds the fixed panel password length of eight.
 */
namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

public static class PanelHelper
{
    public const int PasswordLength = 8;
}
