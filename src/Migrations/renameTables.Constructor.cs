/*
 * Gives the renameTables migration, a partial class built on the Entity Framework Core Migration
 * base, an explicit public parameterless constructor that does no work.
 */
using AbpExt.BranchAuthorityManagement.EntityFrameworkCore;
using AbpExt.TenantIdentityClientConfig.EntityFrameworkCore;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using gardenor.lims.filemanagement.EntityFrameworkCore;
using gardenor.lims.questionnaire.EntityFrameworkCore;
using gardenor.lims.shared.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Volo.Abp.Identity.EntityFrameworkCore;
using Volo.Abp.SettingManagement.EntityFrameworkCore;
using Volo.Abp.TenantManagement.EntityFrameworkCore;

#nullable disable

namespace gardenor.lims.adminpanel.Migrations
{
    public partial class renameTables : Migration
    {
        /// <summary>
        /// Sets no state of its own, so an instance holds only what the Migration base sets up;
        /// Entity Framework Core's migrations tooling creates migration instances through a public
        /// parameterless constructor like this one.
        /// </summary>
        public renameTables()
        {
        }
    }
}
