namespace TallaRen.Vesta.Common.Enums;

public enum ERayType
{
    Кнопки_и_Выключатели = 0,
    Кнопки_и_Выключатели_Адресные = 1,
    And = 2,
    Custom = 3,
    SuperZone = 4,
    Zone = 5,
    Partition = 6,
    QRR = 7
}
