/*
 * Two dependency objects each pair a display string with a value, either a bool or a
 * TokenPlugOutPropmptOptionValues, so XAML and bindings can read and change both through
 * dependency properties. Each offers a parameterless constructor for XAML and one taking both
 * values.
 */
using company.cad.virtual_licenses.extensions;
using System.ComponentModel;
using System.Windows;

namespace company.cad.virtual_licenses.models {
	/// <summary>
	/// Both CLR properties only forward to GetValue and SetValue, so a getter returns the
	/// property's effective value, including one set by a binding.
	/// </summary>
	public class BoolValueDescriptor : DependencyObject {
		/// <summary>
		/// The empty metadata gives Description a default of null until a constructor or binding
		/// assigns it.
		/// </summary>
		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(BoolValueDescriptor), new PropertyMetadata());
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(bool), typeof(BoolValueDescriptor), new PropertyMetadata(false));

		public BoolValueDescriptor() {
			// The placeholder text is set as a local value and stays until a caller or binding
			// replaces it.
			this.Description = "Description";
			this.Value = false;
		}

		public BoolValueDescriptor(string desc, bool value) {
			this.Description = desc;
			this.Value = value;
		}

		public string Description {
			get { return (string)GetValue(DescriptionProperty); }
			set { SetValue(DescriptionProperty, value); }
		}

		public bool Value {
			get { return (bool)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
	}

	/// <summary>
	/// Pairs a description with a TokenPlugOutPropmptOptionValues value; the metadata default is
	/// NotSet, so an unset descriptor reads as NotSet rather than the enum's first member.
	/// </summary>
	public class TokenPlugOutOptionDescriptor : DependencyObject {
		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(TokenPlugOutOptionDescriptor), new PropertyMetadata());
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(TokenPlugOutPropmptOptionValues), typeof(TokenPlugOutOptionDescriptor), new PropertyMetadata(TokenPlugOutPropmptOptionValues.NotSet));

		/// <summary>
		/// The parameterless constructor allows creation from XAML and keeps NotSet.
		/// </summary>
		public TokenPlugOutOptionDescriptor() {
			this.Description = "Description";
			this.Value = TokenPlugOutPropmptOptionValues.NotSet;
		}
		/// <summary>
		/// Any enum value is stored as given, with no check.
		/// </summary>
		public TokenPlugOutOptionDescriptor(string desc, TokenPlugOutPropmptOptionValues value) {
			this.Description = desc;
			this.Value = value;
		}

		public string Description {
			get { return (string)GetValue(DescriptionProperty); }
			set { SetValue(DescriptionProperty, value); }
		}

		public TokenPlugOutPropmptOptionValues Value {
			get { return (TokenPlugOutPropmptOptionValues)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
	}
}
