namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Ray algorithms (Rays.Algorithm); 3 was retired by RemoveRayAlgorithm, so it stays unused.
/// </summary>
public enum EAlgorithm
{
    Sequential = 0,
    Pci522 = 1,
    TwiceDetector = 2,
    NoInspection = 4,
    WithoutTwiceDetector = 5,
    Perimeter1 = 6,
    A = 7,
    B = 8,
    C = 9
}
