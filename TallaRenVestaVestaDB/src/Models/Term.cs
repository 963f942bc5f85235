/*
 * Pairs an integer value with a name, as a plain data holder without behavior.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TallaRen.Vesta.Vesta.DB.Models;

public sealed class Term
{
    public int Value { get; set; }
    public string Name { get; set; }
}
