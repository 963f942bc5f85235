/*
 * Code-behind for an Avalonia user control that only loads its paired markup when it is
 * constructed.
 */
using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Views.UserControls
{
	/// <summary>
	/// Interaction logic for ScriptGridUserControl.axaml
	/// </summary>
	internal sealed partial class ScriptGridUserControl : UserControl
	{
		#region ctor

		public ScriptGridUserControl()
		{
			// Creates the child controls from the paired AXAML markup; without this call they are
			// never built.
			InitializeComponent();
		}

		#endregion
	}
}
