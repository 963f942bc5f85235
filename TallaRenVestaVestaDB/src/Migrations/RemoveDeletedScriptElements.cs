using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <inheritdoc />
public partial class RemoveDeletedScriptElements : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        //удаление элементов скриптов-сообщений, где всобщении о пожаре/тревоге/неисправности был выбран пустой элемент, например нажатие на кнопку, которой нет в правиле.
        //потому что после обновления которым появился этот функционал получалось такое, что рдобавлялись пустые элементы у скриптов и получалась битая панель
        migrationBuilder.Sql(@"DELETE FROM ScriptElements
WHERE  Id in
(SELECT ScriptElements.Id 
FROM ScriptElements
LEFT JOIN Scripts on Scripts.OperatorScriptElementId = ScriptElements.Id
WHERE ParentId is null and Type = 'LogicOperatorScriptElement' and Scripts.Id is null)");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
    }
}
