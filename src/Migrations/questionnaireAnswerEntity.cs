/*
 * Rolls back this schema migration by dropping four questionnaire tables, one DropTable call each,
 * in the order written.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    /// <inheritdoc />
    public partial class questionnaireAnswerEntity : Migration
    {   
        /// <summary>
        /// Runs when the database is reverted past this migration; it recreates nothing, so any
        /// rows in these tables are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "questionnaireQuestion");

            migrationBuilder.DropTable(
                name: "questionnaireQuestionnaireAnswers");

            migrationBuilder.DropTable(
                name: "questionnaireQuestionnaireQuestions");

            migrationBuilder.DropTable(
                name: "questionnaireQuestionnaire");
        }
    }
}
