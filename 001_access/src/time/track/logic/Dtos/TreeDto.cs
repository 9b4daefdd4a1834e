/*
 * A tree node keyed by Id that links to its parent through the nullable FatherId; RhNumber and
 * FatherName start empty, not null.
 */
using System;
using time.track.utils.Enums;

namespace time.track.logic.Dtos
{
    public class TreeDto
    {              
        public Guid Id { get; set; }
        public Guid? FatherId { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public TreeChildType Type { get; set; }
        public string RhNumber { get; set; } = string.Empty;
        public string FatherName { get; set; } = string.Empty;
    }
}
