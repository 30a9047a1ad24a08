/*
 * Creates the Purchases table for the Purchase model, with strings nullable and numbers not, and
 * drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Sellerix.Purchases.DAL.Repository.NpgsqlEF.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // String limits follow the model's MaxLength attributes (TransactionId 256, Receipt
            // 6000, Response 4000, PackageInfo 2048), and strings without one become text. Id is
            // an identity by default, so PostgreSQL numbers rows unless an insert gives an Id.
            // PurchaseSystem and Status hold enum numbers as integers, and HardPrice is a
            // single-precision real.
            migrationBuilder.CreateTable(
                name: "Purchases",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    UserId = table.Column<long>(type: "bigint", nullable: false),
                    PurchaseSystem = table.Column<int>(type: "integer", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    TransactionId = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    PackageId = table.Column<string>(type: "text", nullable: true),
                    Price = table.Column<string>(type: "text", nullable: true),
                    HardPrice = table.Column<float>(type: "real", nullable: false),
                    Created = table.Column<int>(type: "integer", nullable: false),
                    Receipt = table.Column<string>(type: "character varying(6000)", maxLength: 6000, nullable: true),
                    Response = table.Column<string>(type: "character varying(4000)", maxLength: 4000, nullable: true),
                    PackageInfo = table.Column<string>(type: "character varying(2048)", maxLength: 2048, nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is keyed; this migration adds no index or unique constraint, not
                    // even on TransactionId.
                    table.PrimaryKey("PK_Purchases", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes every stored purchase along with the table.
            migrationBuilder.DropTable(
                name: "Purchases");
        }
    }
}
