/*
 * Repository for localization text rows whose only added query returns the complete table as a
 * list.
 */
using gardenor.lims.adminpanel.LocalizationText;
using gardenor.lims.adminpanel.LocalizationText.Contributors;
using gardenor.lims.adminpanel.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;

namespace gardenor.lims.adminpanel.CustomRepositories
{
    public class LocalizationTextRepository : EfCoreRepository<adminpanelDbContext, LocalizationTextEntity, Guid>,
        ILocalizationTextRepository
    {
        public LocalizationTextRepository(IDbContextProvider<adminpanelDbContext> dbContextProvider) : base(
            dbContextProvider)
        {
        }

        public async Task<List<LocalizationTextEntity>> GetAllAsync()
        {
            // No filter and no AsNoTracking, so every row is loaded under the context's default
            // tracking; an empty table gives an empty list.
            var db = await GetDbContextAsync();
            return await db.LocalizationTexts.ToListAsync();
        }
    }
}
