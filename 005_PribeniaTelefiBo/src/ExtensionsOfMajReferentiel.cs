/*
 * Tells whether the right-hand MajReferentiel carries a newer date than the left one, by
 * reflecting over the public properties of MajReferentiel.
 */
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using System;
using System.Reflection;

namespace Pribenia.Telefi.Bo
{
    public static class ExtensionsOfMajReferentiel
    {
        public static bool AUneDateMiseAJour(this MajReferentiel l, MajReferentiel r)
        {
            var tp = typeof(MajReferentiel);
            var dateTimeTypeAssignableFrom = typeof(DateTime);

            var properties = tp.GetProperties();
            if (properties.IsNullOrEmpty())
            {
                return false;
            }

            foreach (var p in properties)
            {
                // Only properties typed exactly DateTime pass, so nullable DateTime? properties
                // are skipped. The first property whose left date is earlier returns true, so one
                // newer date is enough.
                if (!dateTimeTypeAssignableFrom.IsAssignableFrom(p.PropertyType))
                {
                    continue;
                }

                var lDate = (DateTime)p.GetValue(l, null);
                var rDate = (DateTime)p.GetValue(r, null);
                if (lDate < rDate)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
