/*
 * The class is exported through MEF, so the container builds it and fills its imported properties
 * with the active selection, filters, progress and SlidieCombo views. Consumers can then reach all
 * of these views through one imported object.
 */
using System.ComponentModel.Composition;
using Filters.Models;
using Filters.Views;
using SharedVisualizationModule.View;
using Infrastructure.Views;

namespace SharedVisualizationModule
{
    [Export]
    public class SharedViewsDistributor
    {
        [Import]
        public ParentActiveSelectionView ItsActiveSelectionView { get; set; }

        [Import]
        public FiltersView ItsFiltersView { get; set; }

        [Import]
        public ProgressView ItsProgressView { get; set; }

        [Import]
        public SlidieComboView ItsSlidieComboView { get; set; }

        /// <summary>
        /// MEF can import into private fields too, so the container sets this field alongside the
        /// public properties.
        /// </summary>
        [Import]
        private IHeaderTabElement _headerTabElement;

        private ParentActiveSelectionView _activeSelectionView;
        private FiltersView _filtersView;
        private ProgressView _progressView;
        private SlidieComboView _slidieComboView;
    }
}
