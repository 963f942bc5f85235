/*
 * Links one logical element into a tactic and switches highlighting on or off for the element, its
 * logical element and the owning tactic.
 */
using System.Linq;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace TallaRen.Vesta.Vesta.DB.Entities
{
    public sealed class TacticElement : Entity, ILightChangeElement, IAddress
    {
        private string name;
        private ETypeTacticElement type;

        public ETypeTacticElement Type
        {
            get => type;
            set => Set(ref type, value);
        }

        public LogicalElement LogicalElement { get; set; }

        public Tactic Tactic { get; set; }

        [NotMapped]
        public string Name
        {
            // Each read copies the logical element's name into the field, so a value given to the
            // setter is replaced on the next read. The name is null while no logical element is
            // linked.
            get => name = LogicalElement?.Name;
            set => Set(ref name, value);
        }

        [NotMapped]
        public bool HasChildren => false;

        [NotMapped] public string AddressString { get; set; } = string.Empty;

        public int? AddressPriority => LogicalElement?.AddressPriority;

        /// <summary>
        /// Both LogicalElement and Tactic must be set here, because neither is null-checked.
        /// </summary>
        public void AddLightEntity()
        {
            LogicalElement.IsLight = true;
            Tactic.IsLight = true;

            IsLight = true;
        }

        public void RemoveLightEntity()
        {
            if (LogicalElement != null)
                LogicalElement.IsLight = false;

            // The tactic stays lit while another of its elements still has a lit logical element;
            // elements without a logical element count as unlit. Script elements are not checked.
            if (Tactic.TacticElements.All(it => it.LogicalElement?.IsLight != true))
                Tactic.IsLight = false;

            IsLight = false;
        }
    }
}
