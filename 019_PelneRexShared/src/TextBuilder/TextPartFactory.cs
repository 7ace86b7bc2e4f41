using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Specialized;

namespace PelneRex.Shared.TextBuilder
{
    /// <summary>
    /// A factory for creating <see cref="ITextPart"/>s available to ProcessPartCreator's.
    /// </summary>
	public class TextPartFactory
	{
        private ObservableCollection<ITextPart>? _templateParts;

        /// <summary>
        /// Instantiate the factory.
        /// </summary>
        [System.ComponentModel.Localizable(false)]
		public TextPartFactory()
		{
			this.AvailableTextParts = new ObservableCollection<string>();

            List<ITextPart> parts = new List<ITextPart>();
            parts.Add(new TextPartString { Name = "String", StringValue = "" });
            parts.Add(new TextPartDatePart { Name = "Date part", DatePart = DatePartType.DayOfTheMonth });

            this.SetTextPartTemplates(parts);
        }

        /// <summary>
        /// Set the templates that this TextBuilder instance will know about.
        /// </summary>
        /// <param name="templateParts"></param>
        public void SetTextPartTemplates(List<ITextPart> templateParts)
        {
            if (this._templateParts != null)
            {
                this._templateParts.CollectionChanged -= new NotifyCollectionChangedEventHandler(_templateParts_CollectionChanged);
            }
            this._templateParts = new ObservableCollection<ITextPart>(templateParts);

            this.AvailableTextParts.Clear();
            foreach (ITextPart thisPart in this._templateParts)
            {
                this.AvailableTextParts.Add(thisPart.Name);
            }

            this._templateParts.CollectionChanged += new NotifyCollectionChangedEventHandler(_templateParts_CollectionChanged);
        }

        /// <summary>
        /// Keeps AvailableTextParts in step with the templates for adds and removes only; a Reset
        /// or Replace would leave the names stale.
        /// </summary>
        void _templateParts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if ((e.Action == NotifyCollectionChangedAction.Add) && (e.NewItems != null))
            {
                foreach (ITextPart newItem in e.NewItems)
                {
                    this.AvailableTextParts.Add(newItem.Name);
                }
            }
            else if ((e.Action == NotifyCollectionChangedAction.Remove) && (e.OldItems != null))
            {
                foreach (ITextPart itemToRemove in e.OldItems)
                {
                    // Removes only the first matching name, so duplicate template names leave one
                    // entry behind.
                    this.AvailableTextParts.Remove(itemToRemove.Name);
                }
            }
        }

        /// <summary>
        /// Add a new part template that the TextBuilder instance will know about.
        /// </summary>
        /// <param name="part">The ITextPart instance to use as a template</param>
        public void AddTextPartTemplate(ITextPart part)
        {
            this._templateParts.Add(part);
        }

        /// <summary>
        /// Remove a text part template
        /// </summary>
        /// <param name="partName">The template part name we want to remove from the ProcessPartCreator's internal collection</param>
        public void RemoveTextPartTemplate(string partName)
        {
            ITextPart? partToRemove = (from tP in this._templateParts
                                      where tP.Name == partName
                                      select tP).FirstOrDefault();
            if (partToRemove != null)
            {
                this._templateParts.Remove(partToRemove);
            }
        }

        /// <summary>
        /// Gets a collection of the names of available text parts the ProcessPartCreator has templates for.
        /// </summary>
        public ObservableCollection<string> AvailableTextParts { get; }

        /// <summary>
        /// Create a new part from a well known name
        /// </summary>
        /// <param name="partName">The well known name of the template we want a clone of.</param>
        /// <returns>A new <see cref="ITextPart"/> or null.</returns>
        public ITextPart? CreatePart(string partName)
        {
            ITextPart? template = (from tP in this._templateParts
                                  where tP.Name == partName
                                  select tP).FirstOrDefault();
            if (template == null)
                return template;

            return template.Clone();
        }
	}
}
