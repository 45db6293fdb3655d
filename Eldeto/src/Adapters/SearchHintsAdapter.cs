/*
 * Fills search hint rows, each with a caption and a preview icon, and turns taps on either one
 * into app-wide notifications. Rows are created once with their click handlers attached, then
 * reused through the ViewHolder kept in the row's Tag. Binding copies the hint's name, type and id
 * onto the two views themselves. The handlers read those values back from the sender, so a
 * recycled row reports the hint it currently shows. SetDataList replaces the whole content.
 */
namespace Eldeto.Adapters
{
    using System.Collections.Generic;
    using Android.Content;
    using Android.Views;
    using DraneNiaNetwork;

#nullable enable

    public class SearchHintsAdapter : BaseAdapter<HintInfo>, Android.Widget.IFilterable
    {
        protected override int GetIdConvertView()
        {
            return Resource.Layout.search_hint_item;
        }

        /// <summary>
        /// Exposes the base adapter's filter to meet the Android.Widget.IFilterable contract.
        /// </summary>
        public override Android.Widget.Filter Filter => base.Filter;

        #region implementation

        private class ViewHolder : Java.Lang.Object
        {

            /// <summary>
            /// HintID last bound into this row. The -1 start value forces the first bind.
            /// </summary>
            public int id = -1;
            public Eldeto.Views.EllipsizingTextView? tvHintName;
            public Eldeto.Views.SearchHintImageView? ivShowObject;
        };

        public SearchHintsAdapter(Context context) : base(context)
        {
        }

        public SearchHintsAdapter(Context context, List<HintInfo> list) : base(context, list)
        {
        }

        public override View GetView(int position, View? convertView, ViewGroup? parent)
        {
            ViewHolder? holder = null;

            if (convertView == null)
            {
                convertView = GetConvertView();
                if (convertView != null)
                {
                    holder = new ViewHolder();

                    holder.tvHintName = convertView.FindViewById<Eldeto.Views.EllipsizingTextView>(
                                                        Resource.Id.itemCaption);

                    holder.tvHintName!.SetMaxLines(1);

                    holder.ivShowObject = convertView.FindViewById<Eldeto.Views.SearchHintImageView>(
                                                        Resource.Id.itemPreview);

                    // The handler is attached once per created row, not once per bind. It reads
                    // FullText and HintType from the sender instead of capturing currentItem, so
                    // after recycling it posts the hint the row now shows.
                    holder.tvHintName.Click += (object? sender, System.EventArgs e) =>
                    {
                        string fullText = (sender as Eldeto.Views.EllipsizingTextView)!.FullText;
                        string type = (sender as Eldeto.Views.EllipsizingTextView)!.HintType;
                        // The notification carries the adapter as its sender. It is posted under
                        // the notification type's Name, which is the name observers must subscribe
                        // to.
                        var message = new NotificationCenter.Notification(this, 
                                        new Eldeto.AppNotifications.OnClickSearchHintNotification(
                                            text: fullText,
                                            type: type)
                                        );

                        NotificationCenter.NotificationCenterManager.Instance.PostNotification(
                                        Eldeto.AppNotifications.OnClickSearchHintNotification.Name,
                                        message);
                    };

                    // Same pattern for the preview icon: it posts the bound HintID and HintType as
                    // a show-hint notification.
                    holder.ivShowObject.Click += (object? sender, System.EventArgs e) =>
                    {
                        int hintID = (sender as Eldeto.Views.SearchHintImageView)!.HintID;
                        string type = (sender as Eldeto.Views.SearchHintImageView)!.HintType;
                        var message = new NotificationCenter.Notification(this,
                                            new Eldeto.AppNotifications.OnClickShowSearchHintNotification(
                                                            ID: hintID,
                                                            type: type)
                                    );

                        NotificationCenter.NotificationCenterManager.Instance.PostNotification(
                                    Eldeto.AppNotifications.OnClickShowSearchHintNotification.Name,
                                    message);
                    };
                    convertView.Tag = holder;
                }
            }
            else
            {
                holder = (ViewHolder?)convertView.Tag;
            }


            if (holder != null)
            {
                HintInfo? currentItem = GetItem(position);

                int id = currentItem!.HintID;

                // Rebinding is skipped when the recycled row already holds this hint. For example,
                // a row last bound to HintID 12 that is asked for HintID 12 keeps its text and
                // tags.
                if (holder.id != id)
                {
                    holder.id = id;

                    holder.tvHintName!.Text = currentItem.Name;
                    holder.tvHintName.HintType = currentItem.Type;

                    // The icon gets its own copy of the id and type because its click handler
                    // reads them from the view, not from the holder.
                    holder.ivShowObject!.HintID = id;
                    holder.ivShowObject.HintType = currentItem.Type;
                }
            }

            return convertView!;
        }

        /// <summary>
        /// Replaces the adapter's items with list. It clears first, then adds each element in
        /// order. An empty list leaves the adapter empty.
        /// </summary>
        public void SetDataList(List<HintInfo> list)
        {
            Clear();
            foreach (HintInfo item in list)
            {
                base.Add(item);
            }
        }

        #endregion
    }

}
