/*
 * Holds a help set name and a topic id, both fixed by the constructor.
 */
using System;

namespace BRARAREL.MappingLayer.Help
{
  class HelpEntry
  {
    public String HelpSet { get; private set; }

    public String TopicId { get; private set; }

    public HelpEntry(String helpSet, String topicId)
    {
      this.HelpSet = helpSet;
      this.TopicId = topicId;
    }
  }
}
