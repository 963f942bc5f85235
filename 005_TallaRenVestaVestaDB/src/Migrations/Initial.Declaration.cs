using Microsoft.EntityFrameworkCore.Migrations;

namespace TallaRen.Vesta.Vesta.DB.Migrations;

public partial class Initial : Migration
{
}
