/*
 * Models a tree of descriptions in which each node has an optional parent and a collection of
 * children, and carries abbreviation and notation text. Changing the abbreviation recomputes
 * TextForLoading on every device in Devices.
 */
using System;
using System.Collections.ObjectModel;

using CommunityToolkit.Mvvm.ComponentModel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common.Attribute;
using Newtonsoft.Json;

using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.Entities;

public sealed class Description : Entity
{
    private string? abbreviation;
    private bool isDefaultDescription;
    private string? notation;
    private int?        parentId;
    private Description? parent;

    public Description()
    {
    }

    [UndoRedo]
    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? Abbreviation
    {
        get => abbreviation;
        set
        {
            // Devices are rebuilt only when Set reports true, so assigning the same abbreviation
            // again triggers no rebuild.
            if (Set(ref abbreviation, value, nameof(Abbreviation)))
            {
                Devices.ForEach(item =>
                {
                    item.TextForLoading = item.BuildTextForLoading();
                });
            }
        }
    }

    [UndoRedo]
    [JsonProperty]
    [MaxLength(int.MaxValue)]
    public string? Notation
    {
        get => notation;
        set => Set(ref notation, value, nameof(Notation));
    }

    [JsonProperty]
    public bool IsDefaultDescription
    {
        get => isDefaultDescription;
        set => Set(ref isDefaultDescription, value, nameof(IsDefaultDescription));
    }

    public Description? Parent
    {
        get => parent;
        set => Set(ref parent, value, nameof(Parent));
    }
    /// <summary>
    /// Parent and ParentId are stored independently, and neither setter updates the other.
    /// </summary>
    public int? ParentId
    {
        get => parentId;
        set => Set(ref parentId, value, nameof(ParentId));
    }

    /// <summary>
    /// Null for a root, because Parent is null.
    /// </summary>
    [NotMapped]
    public Guid? ParentGuid => Parent?.ElementGuid;

    /// <summary>
    /// Checks only Parent, so a node with ParentId set but Parent unassigned still counts as root.
    /// </summary>
    [NotMapped]
    public bool IsRoot => Parent == null;

    [JsonProperty]
    public ObservableCollection<Description> Children { get; set; } = new();

    /// <summary>
    /// The devices whose loading text depends on Abbreviation.
    /// </summary>
    public ObservableCollection<Device> Devices { get; set; } = new();
}
