namespace TallaRen.Vesta.Common.Enums;

public enum EPassword
{
    Влево = 0,
    Вверх = 1,
    Вправо = 2,
    Вниз = 3
}
