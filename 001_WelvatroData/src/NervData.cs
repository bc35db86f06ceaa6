/*
 * Field-only record of a saved calculation: owner email and company, HTML content, name, project,
 * job number, description, creation and modification dates.
 */
using System;

namespace Welvatro.Data
{
    public class NervData
    {
        public string UserEmail;

        public string CompanyName;

        public string CalculationHTML;

        public string CalculationName;

        public string ProjectName;

        public string JobNumber;

        public string Description;

        public DateTime CreatedDate;

        public DateTime ModifiedDate;
    }
}
