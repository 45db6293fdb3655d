/*
 * Shows a product's name, optional page link, optional description and price, and hides each piece
 * the product lacks. The product id comes from the activity's intent in OnAttach. OnCreateView
 * picks tablet or phone variants of the text views and then fills them through Update.
 * Update(Product) swaps the product and refills the same views, so OnCreateView must have run
 * first.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Xamarin.ActionbarSherlockBinding.App;
using Eldeto.Views;
using JalleZo;
using DraneNiaNetwork;
using Vici.CoolStorage;

namespace Eldeto.Fragments
{
	public class ProductInfoFragment : SherlockFragment
	{
		private Product curProduct;
		//для изменения текста
		private TextView description;
		private TextView pageLink;
		private TextView productName;
		private TextView priceTitle;
		private TextView price;

		public override void OnAttach (Android.App.Activity activity)
		{
			base.OnAttach (activity);
			int idP = activity.Intent.GetIntExtra ("Id selected product", 0);
			curProduct = CSObject<Product,int>.ReadSafe (idP);
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			View view = inflater.Inflate (Resource.Layout.ProductInfoPanel, container, false);
			// On tablets the description is a plain TextView; on phones the same id is an
			// EllipsizingTextView limited to three lines.
			if (this.Resources.GetBoolean (Resource.Boolean.isTabletScreen)) {
				this.description = view.FindViewById<TextView> (Resource.Id.tvDetailsPn);
			} else {
				EllipsizingTextView desc = view.FindViewById<EllipsizingTextView> (Resource.Id.tvDetailsPn);
				desc.SetMaxLines (3);
				this.description = desc;
			}
			// On phones the name view is looked up in the activity's own layout, so that layout
			// must already contain tvPresentProduct when this view is created.
			if (this.Resources.GetBoolean (Resource.Boolean.isTabletScreen)) {
				this.productName = view.FindViewById<TextView> (Resource.Id.tvPresentProduct);
			} else {
				//для телефонов прикрепляем заголовок в Активности
				this.productName = ((Android.App.Activity)this.Activity).FindViewById<TextView> (Resource.Id.tvPresentProduct);
			}
			this.pageLink = view.FindViewById<TextView> (Resource.Id.tvPageLink);
			this.priceTitle = view.FindViewById<TextView> (Resource.Id.tvPriceTitle);
			this.price = view.FindViewById<TextView> (Resource.Id.tvPrice);
			this.Update ();
			return view;
		}

		public void Update ()
		{
			//проверяем на null curProduct
			if (this.curProduct == null) {
				return;
			}
			this.productName.Text = this.curProduct.Name;
			// удаляем ссылку
			ProductAttributeValue ar = this.curProduct.GetAttributeValue ("url");
			if (ar != null && ar.Value != string.Empty) {
				//делаем видимой если была скрыта
				if (this.pageLink.Visibility != ViewStates.Visible) {
					this.pageLink.Visibility = ViewStates.Visible;
				}
				// The format string receives the absolute page address and is parsed as HTML;
				// LinkMovementMethod makes the resulting link respond to taps.
				string siteLinkFormat = this.Resources.GetString (Resource.String.siteLinkFormat);
				string sLnk = string.Format (siteLinkFormat.ToString (), MediaLoader.UrlFromRelativePath (ar.Value));
				this.pageLink.TextFormatted = Html.FromHtml (sLnk);
				this.pageLink.MovementMethod = LinkMovementMethod.Instance;
			} else {
				this.pageLink.Visibility = ViewStates.Gone;
			}
			// удаляем описание если нет описания
			ar = this.curProduct.GetAttributeValue ("description");
			if (ar != null && ar.Value != string.Empty) {
				//делаем видимой если была скрыта
				if (this.description.Visibility != ViewStates.Visible) {
					this.description.Visibility = ViewStates.Visible;
				}
				this.description.Text = ar.Value;
			} else {
				this.description.Visibility = ViewStates.Gone;
			}

			// удаляем цену если цена отсутствует
			if (this.curProduct.Price > 0) {
				this.price.Text = GetString (Resource.String.moneyFormat, new Java.Lang.Object[]{(int)this.curProduct.Price});
				this.price.Visibility = ViewStates.Visible;
				this.priceTitle.Visibility = ViewStates.Visible;
			} else {
				this.price.Visibility = ViewStates.Gone;
				this.priceTitle.Visibility = ViewStates.Gone;
			}
		}

		public void Update (Product newProduct)
		{
			//заменяем продукт
			curProduct = newProduct;
			Update ();
		}
	}
}
