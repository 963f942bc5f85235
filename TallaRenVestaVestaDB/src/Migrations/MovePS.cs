/*
 * Data-only migration that rearranges LogicalElements rows for devices whose Type is 5 or 71 and
 * changes no schema. Up runs two SQL statements in order: the first moves such rows under the
 * single group-device node of a GeneralGroupType 3 group, and the second deletes the copies left
 * over. Down is empty, so rolling back leaves the data as it is.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    [DbContext(typeof(VestaDb))]
    [Migration("20260504073047_MovePS")]
    public partial class MovePS : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows are moved only when exactly one GeneralGroupType 3 group-device node exists.
            // With zero or several, the COUNT guard is false and nothing changes.
            migrationBuilder.Sql(@"WITH groupDevices AS (
  SELECT c.*, g.GeneralGroupType = 3 AS isFailure
	FROM LogicalElements l
	JOIN LogicalElements c ON l.Id = c.ParentId
	JOIN Groups g ON g.Id = l.GroupId 
	WHERE c.GroupDevice = 1 and (g.GeneralGroupType = 3 or g.Type = 1)
), 
laProblems AS (
  SELECT l.*
  FROM LogicalElements l
  JOIN Devices d ON l.DeviceId = d.Id AND d.Type IN (5, 71)
  JOIN groupDevices gr ON gr.Id = l.ParentId
  WHERE gr.isFailure = 0
) 
UPDATE LogicalElements SET ParentId = (
	SELECT Id 
	FROM groupDevices
	WHERE isFailure = 1
)
WHERE Id IN (SELECT Id FROM laProblems)
  AND (SELECT COUNT(*) FROM groupDevices WHERE isFailure = 1) = 1 ");

            // Runs after the move. A device's rows under a GeneralGroupType 3 node are all deleted
            // if that device also sits elsewhere under a parent row without a DeviceId. Otherwise
            // only its lowest Id is kept; for example, Ids 40, 52 and 61 leave 40.
            migrationBuilder.Sql(@"WITH targetGroup AS (
    SELECT c.Id
    FROM LogicalElements l
    JOIN LogicalElements c ON l.Id = c.ParentId
    JOIN Groups g ON g.Id = l.GroupId 
    WHERE c.GroupDevice = 1 AND g.GeneralGroupType = 3
),
psInTarget AS (
    SELECT l.Id, l.DeviceId
    FROM LogicalElements l
    JOIN Devices d ON l.DeviceId = d.Id AND d.Type IN (5, 71)
    WHERE l.ParentId IN (SELECT Id FROM targetGroup)
),
psOtherLocation AS (
    SELECT DISTINCT l.DeviceId
    FROM LogicalElements l
    JOIN Devices d ON l.DeviceId = d.Id AND d.Type IN (5, 71)
    LEFT JOIN LogicalElements parentDevice ON l.ParentId = parentDevice.Id
    WHERE l.ParentId NOT IN (SELECT Id FROM targetGroup)
        AND parentDevice.DeviceId IS NULL
),
psToDelete AS (
    SELECT pt.Id,
        ROW_NUMBER() OVER (PARTITION BY pt.DeviceId ORDER BY pt.Id) AS rn
    FROM psInTarget pt
    WHERE pt.DeviceId IN (SELECT DeviceId FROM psOtherLocation)
),
duplicatesInTarget AS (
    SELECT Id,
        ROW_NUMBER() OVER (PARTITION BY DeviceId ORDER BY Id) AS rn
    FROM psInTarget
    WHERE DeviceId NOT IN (SELECT DeviceId FROM psOtherLocation)
)
DELETE FROM LogicalElements
WHERE Id IN (SELECT Id FROM psToDelete)
   OR Id IN (SELECT Id FROM duplicatesInTarget WHERE rn > 1)");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }
    }
}
