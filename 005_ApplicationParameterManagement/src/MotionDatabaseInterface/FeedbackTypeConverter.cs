/*
 * Converts between feedback type IDs and their names in either the CIP or the Sercos lookup table,
 * chosen once at construction. Each method delegates to the strategy, which runs the query and
 * throws InvalidDataException when no row matches.
 */
namespace MotionDatabaseInterface
{
    internal class FeedbackTypeConverter : IFeedbackTypeConverter2
    {
        private AFeedbackTypeStrategy _FeedbackTypeStrategy;

        public FeedbackTypeConverter(bool useCipMappings)
        {
            if (useCipMappings)
                _FeedbackTypeStrategy = new CipFeedbackTypeStrategy();
            else
                _FeedbackTypeStrategy = new SercosFeedbackTypeStrategy();
        }

        #region IFeedbackTypeConverter Members
        /// <summary>
        /// Gets the extended name of the feedback type id
        /// </summary>
        public string GetFeedbackExtendedName(ushort theFeedbackType)
        {
            // For Sercos this returns the plain name, because that strategy's extended lookup
            // falls back to Name.
            return (_FeedbackTypeStrategy.GetFeedbackTypeExtendedName(theFeedbackType));
        }

        public ushort GetFeedbackType(string theFeedbackTypeName)
        {
            InputValidator.ValidateText(theFeedbackTypeName);

            return _FeedbackTypeStrategy.GetFeedbackType(theFeedbackTypeName);
        }

        public string GetFeedbackName(ushort theFeedbackType)
        {
            return _FeedbackTypeStrategy.GetFeedbackTypeName(theFeedbackType);
        }


        #endregion
    }
}
