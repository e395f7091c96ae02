/*
 * A named List of VirtualLicenseStatus items that keeps List's three constructors (empty, with an
 * initial capacity, or copying an existing sequence) and adds no behavior of its own.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;

namespace company.cad.virtual_licenses.models {
	class VirtualLicenseStatusCollection : List<VirtualLicenseStatus> {
		public VirtualLicenseStatusCollection() {
		}
		public VirtualLicenseStatusCollection(int capacity) : base(capacity) {
		}
		public VirtualLicenseStatusCollection(IEnumerable<VirtualLicenseStatus> statuses) : base(statuses) {
		}
	}
}
