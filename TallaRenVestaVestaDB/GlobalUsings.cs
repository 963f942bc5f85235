// The code writes both Icons.Element.X (in files that import only TallaRen.Vesta.Common.UI) and
// Element.X (in files that import TallaRen.Vesta.Common.UI.Icons).
global using Icons = TallaRen.Vesta.Common.UI.Icons;
