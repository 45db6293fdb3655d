/*
 * Shows one level of a data source's category tree as a vertical list of inflated rows. Below the
 * top level, row 0 is the current parent category, and tapping it moves up a level. A tap is
 * handled after a short post: it changes the level, rebuilds the rows through GenerateUI and
 * notifies a listener, which is the parent fragment or the activity. Further taps are ignored
 * until Update is called. The source, current category and filter text are written to the saved
 * state and read back in OnCreateView. The rows are read from a FetchedResultManager that
 * GenerateUI refills.
 */
using System;
using Xamarin.ActionbarSherlockBinding.App;
using Android.Views;
using Android.OS;
using Android.Content;
using JalleZo;
using Android.Widget;
using Eldeto.Views;
using Vici.CoolStorage;

namespace Eldeto.Fragments
{
	public class DSCategoriesFragment : SherlockFragment, IFetchedResultManagerListener
	{
		public static string TAG = "Filter categories";
		public static string Data = "Source";
		/// <summary>
		/// Bundle key for the current category's ID. Data is the key for the source ID in both the
		/// arguments and the saved state.
		/// </summary>
		static string LastDSCat = "Source category";
		
		DataSource source;
		DSCategory curDSCategory;
		DSCategory parentCategory;
		/// <summary>
		/// True while the source's first-level categories are shown. In that case there is no
		/// parent row, and row indices equal item indices.
		/// </summary>
		bool isRoot;

		FetchedResultManager<DSCategory> dataManager;

		View mainView;

		private IDSCategoriesFragmentListener mListener;

		public interface IDSCategoriesFragmentListener{
			void ChangeCategory(DSCategory category);
			void OnChangedNumbersOfCategory(int number);
		}

		/// <summary>
		/// Change callbacks from the result manager are ignored. The list changes only when
		/// GenerateUI runs.
		/// </summary>
		public void InsertObject (int  index ){}
		public void UpdateObject (int index){}
		public void RemoveObject (int index){}
		public void MoveObject (int fromIndex, int toIndex){}

		public DSCategoriesFragment(){
			dataManager = new FetchedResultManager<DSCategory> (this);
		}

		public override void OnAttach (Android.App.Activity activity)
		{
			base.OnAttach (activity);
			// A nested fragment reports to its parent fragment, otherwise to the activity. If the
			// cast fails, the listener stays null.
			try{
				if(ParentFragment != null	){
					mListener = (IDSCategoriesFragmentListener) ParentFragment;
				}else{
					mListener = (IDSCategoriesFragmentListener) activity;
				}

			}catch(Exception e){
				mListener = null;
			}
		}

		public override View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			mainView = inflater.Inflate(Resource.Layout.layout_categories_fragment, container, false);

			int tmpSourceID = 0;
			if (savedInstanceState != null) {

				filterString = savedInstanceState.GetString (BundleFilterString, string.Empty);

				// A saved category ID takes precedence, and the source comes from that category.
				// Otherwise the saved source ID is used. An ID of 0 means nothing was saved.
				tmpSourceID = savedInstanceState.GetInt (LastDSCat, 0);
				if (tmpSourceID != 0) {
					curDSCategory = DSCategory.ReadSafe (tmpSourceID);
					source = curDSCategory.DataSource;
				} else {
					tmpSourceID = savedInstanceState.GetInt (Data, 0);
					if (tmpSourceID != 0)
						source = DataSource.ReadSafe (tmpSourceID);
				}

			} else if (Arguments != null) {
				tmpSourceID = Arguments.GetInt (Data, 0);
				if (tmpSourceID != 0) {
					source = DataSource.ReadSafe (tmpSourceID);
				}
			}

			// A parent with CategoryID 1 counts as the top of the tree, so that category's
			// siblings are listed as first-level categories.
			if (curDSCategory == null || curDSCategory.ParentCategory.CategoryID == 1)
				isRoot = true;
			if(!isRoot && curDSCategory != null)
				parentCategory = curDSCategory;
			GenerateUI ();
		
			return mainView;
		}
		private void GenerateUI(){
			LayoutInflater inflater = (LayoutInflater) SherlockActivity.GetSystemService(Context.LayoutInflaterService);
		
			LinearLayout viewGroup = mainView.FindViewById<LinearLayout>(Resource.Id.categoreisList);  
			// Clearing first makes each call replace the rows instead of appending to them.
			viewGroup.RemoveAllViews ();

			CSList<DSCategory> arrayList = null;
			if (isRoot) {
				arrayList = source.GetFirstLevelCategories ();
			} else {
				// Lists the active children of parentCategory that have active products, either
				// directly or in one of their child categories.
				arrayList = DSCategory.List ("Active = 1 and ParentCategory = @cat and (count(Products where Active = 1) > 0 or has(ChildCategories where count(Products where Active = 1) > 0))", "@cat", parentCategory);
			}
			if(filterString != string.Empty && filterString != null){
				// Keeps only categories that have an active product whose lowercase name contains
				// the filter, directly or in a child category. For example, "Tea" becomes the
				// pattern "%tea%".
				arrayList = arrayList.FilteredBy ("( has(Products where (LowerCaseName like @filter  and Active = 1)) > 0 or has(ChildCategories where has(Products where (LowerCaseName like @filter  and Active = 1)) >0 ) >0 )", "@filter", "%" + filterString.ToLower() + "%");
			}

			dataManager.SetupManager (arrayList);
		
			// Below the root, row i shows item i-1. For example, with 3 children Count is 4: row 0
			// is the parent, and rows 1 to 3 show items 0 to 2.
			for (int  i= 0; i < Count; i++) {
				int position = i;
				View view;
				TextView textView;
				if(position == 0 && !isRoot) {
					view = inflater.Inflate(Resource.Layout.tableview_row_textview_parent_category, null);
				 	textView = view.FindViewById<TextView>(Resource.Id.rowTextView); 
					textView.Text = parentCategory.Name;
				}else {
					view = inflater.Inflate(Resource.Layout.custom_row_view, null); 
					textView = view.FindViewById<TextView>(Resource.Id.rowTextView);
					if(!isRoot)
						position --;
					var dsCategory = GetItem(position);
					textView.Text = dsCategory.Name;
				}

				// Stores the row index on the row's DSTextView so OnSelectItem can read it back.
				// Both row layouts therefore need a DSTextView with this ID.
				view.FindViewById<DSTextView>(Resource.Id.rowTextView).Position = i;
				view.Click += OnSelectItem;
				viewGroup.AddView(view);

				// Copies the inflated params and adds a 2-pixel bottom margin between rows.
				ViewGroup.MarginLayoutParams pars = new ViewGroup.MarginLayoutParams(view.LayoutParameters);
				pars.SetMargins(0,0,0,2);
				LinearLayout.LayoutParams lpars = new LinearLayout.LayoutParams(pars);
				view.LayoutParameters = lpars;
			}

			// The listener receives the number of categories, not counting the parent row.
			if (isRoot)
				mListener.OnChangedNumbersOfCategory (Count);
			else
				mListener.OnChangedNumbersOfCategory (Count-1);
		}

		public int CountLines{ get; set;}
		/// <summary>
		/// Adds the parent row below the root. As a side effect, it stores the plain category count
		/// in CountLines.
		/// </summary>
		private int Count{
			get{
				int count = dataManager.NumberOfObjects;
				CountLines = count;
				if (isRoot)
					return count;
				return count + 1;
			}
		}
		private DSCategory GetItem(int position){
			return dataManager.GetObject (position);
		}	
		/// <summary>
		/// Row 0 below the root moves up to the grandparent, and any other row descends into the
		/// chosen category. isRoot is then recomputed from the new parent's own parent.
		/// </summary>
		private DSCategory ChangeDSCategory (int position){
			if (position == 0 && !isRoot) {
				parentCategory = parentCategory.ParentCategory;
			} else {
				if(!isRoot)
					position --;
				DSCategory dsCategory = GetItem (position);
				parentCategory = dsCategory;
			}

			if (parentCategory.ParentCategory.CategoryID == 1) {
				isRoot = true;
			} else {
				isRoot = false;
			}

			return parentCategory;
		}

		/// <summary>
		/// Set by the first tap and cleared only by Update, so repeated taps cannot trigger
		/// overlapping rebuilds.
		/// </summary>
		bool block;

		void OnSelectItem(object sender, EventArgs args){

			if (block == true) {
				return;
			}
			block = true;

			var parent = sender as View;
			DSTextView textView = parent.FindViewById<DSTextView>(Resource.Id.rowTextView); 
			int newSelectedPosition = textView.Position;

			// The level change, rebuild and notification run 50 ms later on the main looper, after
			// this click handler has returned.
			Handler h = new Handler (Activity.MainLooper);
			h.PostDelayed (()=> {
				curDSCategory = ChangeDSCategory(newSelectedPosition);
				GenerateUI();
				mListener.ChangeCategory(curDSCategory);
			}, 50);
		}

		public void Update(){
			block = false;
		}
		/// <summary>
		/// The same source is ignored. A new source resets the list to its first level.
		/// </summary>
		public void ChangeSource(DataSource newSource){
			if (source == newSource) {
				return;
			}
			source = newSource;
			curDSCategory = null;
			isRoot = true;
			GenerateUI ();
		}
		string filterString = string.Empty;
		/// <summary>
		/// Stores the filter and rebuilds the list. An empty string shows all categories.
		/// </summary>
		public void FilterData(string filterString){
			this.filterString = filterString;
			GenerateUI ();
		}
		/// <summary>
		/// Only set values are written. Missing keys read back as 0 or empty in OnCreateView.
		/// </summary>
		public override void OnSaveInstanceState (Bundle state)
		{
			if (curDSCategory != null) {
				state.PutInt (LastDSCat, curDSCategory.CategoryID);
			}
			if (source != null) {
				state.PutInt (Data, source.DataSourceID);
			}
			if (filterString != string.Empty) {
				state.PutString (BundleFilterString, filterString);
			}
			base.OnSaveInstanceState (state);
		}
		static readonly string BundleFilterString = "Filter string";
	}
}
