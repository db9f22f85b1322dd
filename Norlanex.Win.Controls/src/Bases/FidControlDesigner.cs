/*
 * A Windows Forms designer that, on initialization, gets the change, selection and behavior
 * services from the design host and registers two new adorners with the behavior service, removing
 * them again on dispose. It also supplies a smart-tag panel through a lazily created action list.
 * The list reads a control's Fid and FocusControlType through INorlanexCanFocusCtrls and writes
 * them through TypeDescriptor property descriptors. Its method opens FidMapsForm for the
 * containing form and, on OK, writes each listed control's values back the same way.
 */
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls.Bases
{
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class FidControlDesigner : ControlDesigner
	{
		private Adorner FAnchorAdorner;
		private Adorner FMarginAndPaddingAdorner;

		private IComponentChangeService FChangeService;
		private ISelectionService FSelectionService;
		private BehaviorService FBehaviorService;

		private DesignerActionListCollection FActionLists;


		public FidControlDesigner()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The null check covers a host that supplied no BehaviorService; the adorners are
				// removed only when disposing is true.
				if (FBehaviorService != null)
				{
					FBehaviorService.Adorners.Remove(FMarginAndPaddingAdorner);
					FBehaviorService.Adorners.Remove(FAnchorAdorner);
				}
			}
			base.Dispose(disposing);
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// Order matters: both adorner initializers dereference FBehaviorService, so the
			// services must be fetched first.
			InitializeServices();
			InitializeMarginAndPaddingAdorner();
			InitializeFidAdorner();
		}

		public override void InitializeNewComponent(IDictionary defaultValues)
		{
			base.InitializeNewComponent(defaultValues);
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Built on first access and cached, so later reads return the same collection and
				// the same FidActionList.
				if (FActionLists == null)
				{
					FActionLists = new DesignerActionListCollection();
					FActionLists.Add(new FidActionList(Component));
				}

				return FActionLists;
			}
		}

		private void InitializeServices()
		{
			FChangeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			FSelectionService = GetService(typeof(ISelectionService)) as ISelectionService;
			FBehaviorService = GetService(typeof(BehaviorService)) as BehaviorService;
		}

		private void InitializeMarginAndPaddingAdorner()
		{
			FMarginAndPaddingAdorner = new Adorner();
			FBehaviorService.Adorners.Add(FMarginAndPaddingAdorner);
		}

		private void InitializeFidAdorner()
		{
			FAnchorAdorner = new Adorner();
			FBehaviorService.Adorners.Add(FAnchorAdorner);
		}

		/// <summary>
		/// 設定するActionItemを選択するクラス
		/// </summary>
		public class FidActionList : DesignerActionList
		{
			#region "メンバ変数"

			private Control _FRelatedControl;
			private Form _FindForm;

			#endregion

			#region "プロパティ"

			public int Fid
			{
				get
				{
					// The cast assumes the designed control implements INorlanexCanFocusCtrls; any
					// other control throws here.
					return ((INorlanexCanFocusCtrls)(object)_FRelatedControl).Fid;
				}
				set
				{
					// Writing through the property descriptor rather than the interface lets the
					// design host see the change, as a direct assignment would not.
					PropertyDescriptor fidProperty = TypeDescriptor.GetProperties(_FRelatedControl)["Fid"];
					fidProperty.SetValue(_FRelatedControl, value);
				}
			}

			public NorlanexFocusControlType FocusControlType
			{
				get
				{
					return ((INorlanexCanFocusCtrls)(object)_FRelatedControl).FocusControlType;
				}
				set
				{
					PropertyDescriptor fidTypeProperty = TypeDescriptor.GetProperties(_FRelatedControl)["FocusControlType"];
					fidTypeProperty.SetValue(_FRelatedControl, value);
				}
			}

			#endregion

			#region "コンストラクタ"

			public FidActionList(IComponent component) : base(component)
			{
				_FRelatedControl = component as Control;
				// The containing form is captured once here and is the form FidMapsForm is later
				// opened for.
				_FindForm = _FRelatedControl.FindForm();
			}

			#endregion

			#region "メソッド"

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();
				// The two property items are bound by name to the Fid and FocusControlType
				// properties of this list, so those names must match.
				items.Add(new DesignerActionHeaderItem("Fid設定", "Appearance"));
				items.Add(new DesignerActionPropertyItem("Fid", "Fid プロパティ", "Appearance"));
				items.Add(new DesignerActionPropertyItem("FocusControlType", "FocusControlType プロパティ", "Appearance"));
				items.Add(new DesignerActionMethodItem(this, "ShowFocusMapsForm", "FocusMaps設定"));

				return items;
			}

			public void ShowFocusMapsForm()
			{
				try
				{
					FidMapsForm f = new FidMapsForm(_FindForm);

					if (f.ShowDialog() == DialogResult.OK)
					{
						PropertyDescriptor prop;

						// Each control's current values are written back onto itself through
						// descriptors, so the designer records the values changed in the dialog.
						foreach (Control item in f.FidControls)
						{
							// Passing the interface-typed reference still yields the control's own
							// properties, because it is the same object.
							prop = TypeDescriptor.GetProperties(item as INorlanexCanFocusCtrls)["Fid"];
							prop.SetValue(item, (item as INorlanexCanFocusCtrls).Fid);

							prop = TypeDescriptor.GetProperties(item)["TabIndex"];
							prop.SetValue(item, item.TabIndex);

							prop = TypeDescriptor.GetProperties(item as INorlanexCanFocusCtrls)["FidFocusMaps"];
							prop.SetValue(item as INorlanexCanFocusCtrls, (item as INorlanexCanFocusCtrls).FidFocusMaps);

							prop = TypeDescriptor.GetProperties(item as INorlanexCanFocusCtrls)["FocusControlType"];
							prop.SetValue(item as INorlanexCanFocusCtrls, (item as INorlanexCanFocusCtrls).FocusControlType);

							prop = TypeDescriptor.GetProperties(item as INorlanexCanFocusCtrls)["FocusMessage"];
							prop.SetValue(item as INorlanexCanFocusCtrls, (item as INorlanexCanFocusCtrls).FocusMessage);
						}
					}
				}
				catch { }
			}

			#endregion
		}
	}
}
