#pragma warning disable CS8981
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations;

/// <inheritdoc />
[DbContext(typeof(adminpanelDbContext))]
[Migration("20240909111649_LinkedRequirementsForm")]
public partial class LinkedRequirementsForm : Migration
{ }
