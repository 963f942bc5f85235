using TallaRen.Vesta.Vesta.DB.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    [DbContext(typeof(VestaDb))]
    [Migration("20220324070133_Initial")]
    public partial class Initial : Migration
    {
    }
}
